namespace DALNETOR
{
    /// <summary>
    /// The clone part of a diskDetailResize job; no member of it is used.
    /// </summary>
    public class CloneDetail
    {
    }
}
