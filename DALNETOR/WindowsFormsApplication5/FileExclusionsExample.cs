/*
 * Shows a table of labels whose texts are all loaded when the form opens. The designer lays this
 * out as 3 columns by 8 rows, with a bold header row. The constructor copies the title from
 * Main.porjTitle and the icon from Main.mainUI.Icon. The Load handler then reads each label's text
 * with ReadXmlSource.ReadNodeString, using group 4 and the label's own name as the key.
 */
using System;
using System.Windows.Forms;
using DALNETOR;

namespace WindowsFormsApplication5
{
    public partial class FileExclusionsExample : Form
    {
        /// <summary>
        /// Main.mainUI must already exist when this form is constructed, or reading its Icon
        /// throws.
        /// </summary>
        public FileExclusionsExample()
        {
            InitializeComponent();
            this.Text = Main.porjTitle;
            this.Icon = Main.mainUI.Icon;
        }

        /// <summary>
        /// The designer wires this to Load, so the texts are filled after InitializeComponent and
        /// before the form is first shown. Each key string must match a node name, so renaming a
        /// label in the designer means changing its key here too.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            lbl_Criterion_Example.Text = ReadXmlSource.ReadNodeString(4, "lbl_Criterion_Example");
            lbl_Example_Example.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Example");
            lbl_Description.Text = ReadXmlSource.ReadNodeString(4, "lbl_Description"); ;

            // Item1 sits at column 0, row 1 and spans two rows, so it also covers row 2. Item6
            // does the same at row 3, covering row 4, which is why no item is placed at column 0
            // in rows 2 and 4.
            lbl_Example_Item1.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item1");
            lbl_Example_Item2.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item2"); ;
            lbl_Example_Item3.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item3");
            lbl_Example_Item4.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item4");
            lbl_Example_Item5.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item5");
            lbl_Example_Item6.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item6");
            lbl_Example_Item7.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item7");
            lbl_Example_Item8.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item8");
            lbl_Example_Item9.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item9");
            lbl_Example_Item10.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item10");
            lbl_Example_Item11.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item11");
            lbl_Example_Item12.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item12");
            lbl_Example_Item13.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item13");
            lbl_Example_Item14.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item14");
            lbl_Example_Item15.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item15");
            lbl_Example_Item16.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item16");
            lbl_Example_Item17.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item17");
            lbl_Example_Item18.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item18");
            lbl_Example_Item19.Text = ReadXmlSource.ReadNodeString(4, "lbl_Example_Item19");

        }

    }
}
