/*
 * A user control draws one disk row: a left panel with the disk's ID, type, size and state, and a
 * container holding one bordered panel per volume, built at runtime. Each volume panel shows its
 * name, its total size with filesystem, its used space and a usage bar. Data comes from an XML
 * string passed to the constructor, and only the Disk element whose ID equals diskID is drawn. On
 * Load, resource texts are set first, then InitializeControl parses the XML and fills or
 * overwrites labels, then background images are loaded. Parse or load errors are logged, and most
 * are also shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALNETOR;
using DevComponents.DotNetBar;
using System.Xml;

namespace TreeView.UnruleForm
{
    public partial class DiskDetail : UserControl
    {
        /// <summary>
        /// Result XML holding the disks; when it is empty InitializeControl returns at once and
        /// only the resource texts appear.
        /// </summary>
        private string strXml = "";
        /// <summary>
        /// Compared as a plain string with each Disk/ID, so "1" and "01" do not match.
        /// </summary>
        private string diskID = "";
        /// <summary>
        /// Number of equal slots the volume container is split into, taken from the caller rather
        /// than counted from the XML. Zero makes the integer division in InitializeControl throw,
        /// which ends in its catch.
        /// </summary>
        private int VolumeNumber;

        public DiskDetail(string strXml, string diskID, int volumeNum)
        {
            InitializeComponent();
            this.strXml = strXml;
            this.diskID = diskID;
            this.VolumeNumber = volumeNum;
        }

        private void DiskDetail_Load(object sender, EventArgs e)
        {
            // Must run before InitializeControl, because that method replaces the default disk
            // type text only for dynamic disks; in the other order the default would overwrite it.
            Load_Control_Source();
            InitializeControl();
            Load_Control_Image();
          
        }

        /// <summary>
        /// 控件资源
        /// </summary>
        private void Load_Control_Source()
        {
            // Legend and default disk type texts, shown even when the XML is empty or reports an
            // error.
            lbl_NormalContext.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_NormalPartitionContext");
            lbl_UsedContext.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_UsedSpaceContext"); ;
            lbl_FreeContext.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_FreeSpaceContext");
            lbl_DiskType.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_DiskTypeContext");

        }

        /// <summary>
        /// 空间背景图片
        /// </summary>
        private void Load_Control_Image()
        {
            try
            {
                // The three images load in order, so if one file is missing the panels set before
                // it keep their images and the rest stay blank.
                pal_Disk.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/DiskBg_Normal.png");
                pal_VolumeContainer.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/Volume_PanelBg.png");
                pal_VolumeSpace.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/VolumeSpace_PanelBg.png");
            }
            catch (Exception er)
            {
                Program.WriteLog(Program.TraceLevel.Error, this.Name + "-> Image lost:" + er.Message);
            }
        }

        private void InitializeControl()
        {
            try
            {
                // Empty input leaves the row with only resource texts and no volume panels.
                if (strXml == "")
                {
                    return;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strXml);
                XmlNode rootNode = xmlDoc.DocumentElement;
                // dwErr "0" means the disk list is usable; any other value goes to ErrorInfoRes. A
                // missing dwErr node makes InnerText throw, which is caught below.
                string errNumber = rootNode.SelectSingleNode("dwErr").InnerText;
                if (errNumber == "0")
                {
                    foreach (XmlNode diskNode in rootNode.SelectNodes("Disk"))
                    {
                        // If several Disk elements share the ID, each is drawn in turn and the
                        // last one's labels win.
                        if (diskNode.SelectSingleNode("ID").InnerText != this.diskID)
                        {
                            continue;
                        }
                        this.lbl_DiskID.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "Restore_Disk") + " " + diskID;
                        // Any IsActive value other than "0" counts as online.
                        if (diskNode.SelectSingleNode("IsActive").InnerText != "0")
                        {
                            this.lbl_DiskState.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_OnlineContext");
                        }
                        else
                        {
                            this.lbl_DiskState.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_NoMediaContext");
                        }
                        // A non-"0" IsDyn replaces the default type text from Load_Control_Source;
                        // otherwise that text stays.
                        if (diskNode.SelectSingleNode("IsDyn").InnerText != "0")
                            this.lbl_DiskType.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "Baskcup_Dynamic_Volume");
                        // Running x position of the next volume panel inside pal_VolumeContainer.
                        int volumeX = 0;

                        // A disk TotalSize of exactly "0" clears the size label and adds no volume
                        // panels.
                        if (diskNode.SelectSingleNode("TotalSize").InnerText != "0")
                        {
                            this.lbl_DiskSize.Text =diskNode.SelectSingleNode("TotalSize").InnerText;
                            foreach (XmlNode diskVolum in diskNode.SelectNodes("Volume"))
                            {
                                PanelEx VolumSpace = new PanelEx();
                                PanelEx panel2 = new PanelEx();
                                PanelEx panel3 = new PanelEx();
                                PictureBox pictureBox1 = new PictureBox();
                                Label lbl_Total = new Label();
                                Label lbl_Use = new Label();
                                Label lbl_Name = new Label();

                                VolumSpace.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                    | AnchorStyles.Right)));
                                VolumSpace.BorderStyle = BorderStyle.FixedSingle;
                                VolumSpace.Controls.Add(panel2);
                                VolumSpace.Location = new System.Drawing.Point(volumeX, 0);
                                VolumSpace.Name = "panel1";
                                // Integer division of the container width plus 10 by VolumeNumber;
                                // for example (526 + 10) / 3 gives 178.
                                VolumSpace.Size = new System.Drawing.Size((this.pal_VolumeContainer.Width + 10) / this.VolumeNumber, 110);
                                VolumSpace.TabIndex = 1;
                                // Each next panel starts 3 px before the previous one ends, so
                                // borders overlap: with width 178 the panels start at 0, 175 and
                                // 350.
                                volumeX = volumeX + VolumSpace.Width - 3;
                                // panel2 covers everything below y 15, so this colour shows only
                                // as a 15-px strip above it, marking system volumes in black.
                                if (diskVolum.SelectSingleNode("IsSystem").InnerText != "0")
                                {
                                    VolumSpace.BackColor = Color.Black;
                                }
                                else
                                {
                                    VolumSpace.BackColor = Color.White;
                                }
                                panel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                    | AnchorStyles.Right)));
                                panel2.BackColor = System.Drawing.Color.White;
                                panel2.BorderStyle = BorderStyle.FixedSingle;
                                panel2.Controls.Add(panel3);
                                panel2.Controls.Add(lbl_Total);
                                panel2.Controls.Add(lbl_Use);
                                panel2.Controls.Add(lbl_Name);
                                panel2.Location = new System.Drawing.Point(-1, 15);
                                panel2.Name = "panel2";
                                panel2.Size = new System.Drawing.Size(VolumSpace.Width, 96);
                                panel2.TabIndex = 1;
                                // panel3 is the bar track, and pictureBox1 inside it is the used
                                // part, in the same blue as the lbl_UsedColor legend. A missing
                                // image file throws here and stops all remaining volumes.
                                panel3.BackgroundImage = Image.FromFile(DALNETOR.Program.m_DMexePath + "Image/imageMain/FreeSpaceBg_Bar.png");
                                panel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                    | AnchorStyles.Right)));
                                panel3.Controls.Add(pictureBox1);
                                panel3.Location = new System.Drawing.Point(3, 73);
                                panel3.Name = "panel3";
                                // The width set here is replaced further down by panel2's width
                                // minus 10.
                                panel3.Size = new System.Drawing.Size(159, 14);
                                panel3.TabIndex = 2;
                                pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(107)))), ((int)(((byte)(212)))));
                                pictureBox1.Location = new System.Drawing.Point(0, 0);
                                pictureBox1.Name = "pictureBox1";
                                pictureBox1.Size = new System.Drawing.Size(30, 14);
                                pictureBox1.TabIndex = 1;
                                pictureBox1.TabStop = false;
                                lbl_Total.AutoSize = true;
                                lbl_Total.Font = new System.Drawing.Font("Tahoma", 9F);
                                lbl_Total.Location = new System.Drawing.Point(3, 23);
                                lbl_Total.Name = "lbl_Total";
                                lbl_Total.AutoEllipsis = true;
                                lbl_Total.Size = new System.Drawing.Size(84, 15);
                                lbl_Total.TabIndex = 2;
                                lbl_Use.AutoSize = true;
                                lbl_Use.Font = new System.Drawing.Font("Tahoma", 9F);
                                lbl_Use.Location = new System.Drawing.Point(3, 42);
                                lbl_Use.Name = "lbl_Use";
                                lbl_Use.Size = new System.Drawing.Size(83, 15);
                                lbl_Use.TabIndex = 1;
                                lbl_Use.AutoEllipsis = true;
                                lbl_Name.AutoSize = true;
                                lbl_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                lbl_Name.Location = new System.Drawing.Point(3, 4);
                                lbl_Name.Name = "lbl_Name";
                                lbl_Name.Size = new System.Drawing.Size(26, 15);
                                lbl_Name.TabIndex = 0;
                                lbl_Name.AutoEllipsis = true;

                                // The panel is added before the sizes are parsed, so if parsing
                                // throws it stays visible with empty labels.
                                this.pal_VolumeContainer.Controls.Add(VolumSpace);
                                // The trimmed text loses its last character, the unit, before
                                // parsing with Main.culture. An "M" suffix divides by 1024 and a
                                // "T" suffix multiplies by 1024; other suffixes keep the number as
                                // is. For example, "512M" gives 0.5.
                                float VolumSpaceTotal = float.Parse(diskVolum.SelectSingleNode("TotalSize").InnerText.Trim().Substring(0, diskVolum.SelectSingleNode("TotalSize").InnerText.Trim().Length - 1).Trim(), Main.culture);
                                // Stays 0 when DataSize is exactly "0", which leaves the bar
                                // empty.
                                float UseVolumSpace = 0f;
                                
                                if (diskVolum.SelectSingleNode("TotalSize").InnerText.EndsWith("M"))
                                {
                                    VolumSpaceTotal = System.Convert.ToSingle(Math.Round(VolumSpaceTotal / 1024f, 2));
                                }
                                else if (diskVolum.SelectSingleNode("TotalSize").InnerText.EndsWith("T"))
                                {
                                    VolumSpaceTotal = System.Convert.ToSingle(Math.Round(VolumSpaceTotal * 1024f, 2));
                                }
                                if (diskVolum.SelectSingleNode("DataSize").InnerText != "0")
                                {
                                    UseVolumSpace = System.Convert.ToSingle(diskVolum.SelectSingleNode("DataSize").InnerText.Trim().Substring(0, diskVolum.SelectSingleNode("DataSize").InnerText.Trim().Length - 1).Trim(), Main.culture);
                                    if (diskVolum.SelectSingleNode("DataSize").InnerText.EndsWith("M"))
                                    {
                                        UseVolumSpace = System.Convert.ToSingle(Math.Round(UseVolumSpace / 1024f, 2));
                                    }
                                    else if (diskVolum.SelectSingleNode("DataSize").InnerText.EndsWith("T"))
                                    {
                                        UseVolumSpace = System.Convert.ToSingle(Math.Round(UseVolumSpace * 1024f, 2));
                                    }
                                }
                                // A Letter of "0" means the volume has no drive letter and gets
                                // the reserved-partition text; otherwise "C" shows as "(C:)".
                                if (diskVolum.SelectSingleNode("Letter").InnerText != "0")
                                {
                                    lbl_Name.Text = "("+diskVolum.SelectSingleNode("Letter").InnerText+":)";
                                }
                                else
                                {
                                    lbl_Name.Text = DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_SystemRetain");
                                }
                                // Shows the raw size text with its unit, not the converted number.
                                lbl_Total.Text = diskVolum.SelectSingleNode("TotalSize").InnerText + " " + diskVolum.SelectSingleNode("FsType").InnerText;
                                // The resource text is used as a format string with DataSize as
                                // argument {0}.
                                lbl_Use.Text = string.Format(DALNETOR.ReadXmlSource.ReadNodeString(1, "DiskManagement_SystemPartition"), diskVolum.SelectSingleNode("DataSize").InnerText);
                                // Pixels per GB of the bar, 10 px narrower than panel2. For
                                // example, width 178 and 100 GB total give 1.68, so 25 GB used
                                // gives 42.
                                float preWidth = (panel2.Width - 10) / VolumSpaceTotal;
                                // Matches the width used for preWidth, so a full volume fills the
                                // track exactly; a larger used value gives a wider pictureBox1,
                                // which panel3 clips.
                                panel3.Width = panel2.Width - 10;
                                // If the volume total parses to 0, preWidth is infinite or NaN and
                                // this conversion throws, ending in the catch.
                                pictureBox1.Width = System.Convert.ToInt32(preWidth*UseVolumSpace);
                            }
                        }
                        else
                        {
                            this.lbl_DiskSize.Text = "";
                        }
                    }
                }
                else
                {
                    // An empty error text shows nothing, and the row keeps its resource texts.
                    string errCode = ErrorInfoRes.ErrorrInfoCode(strXml);
                    if (errCode != "")
                    {
                        MessageBox.Show(errCode, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception er)
            {
                // Logged at level 4 and shown; volume panels already added before the failure
                // remain in the container.
                Program.WriteLog(4, this.Name + "-> Disk management:" + er.Message + er.Source + er.StackTrace);
                MessageBox.Show(er.Message, Main.porjTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired in the designer to this control's own SizeChanged. Volume panel widths are
        /// computed only once, in InitializeControl.
        /// </summary>
        private void pal_VolumeContainer_SizeChanged(object sender, EventArgs e)
        {

        }
    }
}
