/*
 * Shows a cube diagram in an always-on-top window; clicking one of its 26 red marker boxes turns
 * the active SolidWorks part or assembly view toward the direction that marker stands for.
 * SetDispDirectionPoints builds one entry per marker, in the fixed order of
 * DispDirectionPointsIndex, pairing each PictureBox with the rotations to apply. On every panel
 * paint or form resize, the screen position of each entry is recomputed from the panel size, the
 * cube is drawn, and the markers are moved onto their points. A click resets the model to a named
 * front view, applies that marker's rotations in order and zooms to fit. The form closes itself
 * when the document it hooked is destroyed; on closing it unhooks that notification and raises
 * CommandFinished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.DispDirection.Properties;

namespace BRIVIMEX.ES.SWAT.DispDirection
{
    public partial class FrmDispDirection : Form
    {
        /// <summary>
        /// Named view that SetDirection restores before rotating, so every click starts from the
        /// same orientation instead of adding to whatever the view currently is.
        /// </summary>
        private const string DIRECTION_FRONT = "*正面";
        public bool MouseDowningFlag;
        /// <summary>
        /// Application object from the caller. Its ActiveDoc is read here at construction and again
        /// on every click, so a click acts on whichever document is active at that moment.
        /// </summary>
        private SldWorks swApp;
        /// <summary>
        /// At most one of swPart and swAssem is set, chosen by the active document's type at
        /// construction. Both stay null for a drawing or when no document is open, and FormClosed
        /// unhooks whichever one is set.
        /// </summary>
        private PartDoc swPart;
        private AssemblyDoc swAssem;
        /// <summary>
        /// Holds the square drawing size as (side, side), taken from ReviseAspectRatio. Every cube
        /// offset and the marker size are fractions of it, so the picture scales with the panel.
        /// </summary>
        private Point basePoint;
        /// <summary>
        /// Ratio factors for ReviseAspectRatio. The constructor sets both to 1, which makes the
        /// drawing area a square whose side is the panel's shorter side.
        /// </summary>
        private int aspectX;
        private int aspectY;
        /// <summary>
        /// Top-left anchor of the cube drawing, 15% across and 10% down the square. The four top
        /// corners are this point plus the four diff fields that follow.
        /// </summary>
        private Point mostLeftTop;
        private Point yaneCenterBackdiff;
        private Point yaneRightdiff;
        private Point yaneCenterFrontdiff;
        private Point yaneLeftdiff;
        /// <summary>
        /// Vertical distance from each top point to the matching bottom point: 40% of the square
        /// side, for example 80 pixels when the side is 200.
        /// </summary>
        private int verticalBarDiff;
        /// <summary>
        /// One entry per marker. An entry's position in this list must equal its
        /// DispDirectionPointsIndex value, because the layout and drawing code index the list by
        /// that enum.
        /// </summary>
        private List<DispDirectionPoint> dispDirectionPoints;

        /// <summary>
        /// Raised from FormClosed so the caller learns that the dialog has ended.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SW Object</param>
        public FrmDispDirection(SldWorks _swApp)
        {
            InitializeComponent();

            this.swApp = _swApp;
            this.dispDirectionPoints = new List<DispDirectionPoint>();
            //立方体の縦横比は1:1
            this.aspectX = 1;
            this.aspectY = 1;

            //傾きの角度(enmAngle の順)
            this.cmbAngleChange.Items.Add(new sctComboBoxItem((int)enmAngle.ANGLE_30, "30°"));
            this.cmbAngleChange.Items.Add(new sctComboBoxItem((int)enmAngle.ANGLE_45, "45°"));
            this.cmbAngleChange.Items.Add(new sctComboBoxItem((int)enmAngle.ANGLE_ISOMETRIC, "等角"));
            // The combo items were added in enmAngle order, so the enum value doubles as the item
            // index; the view tilt starts on the isometric choice.
            this.cmbAngleChange.SelectedIndex = (int)enmAngle.ANGLE_ISOMETRIC;

            //ドキュメントが閉じられたらダイアログを閉じる
            ModelDoc2 swModel = (ModelDoc2)this.swApp.ActiveDoc;
            // GetType here is the SolidWorks document-type query, which returns an int compared
            // against swDocumentTypes_e, not the .NET runtime type.
            if (swModel != null && swModel.GetType() == (int)swDocumentTypes_e.swDocPART)
            {
                this.swPart = (PartDoc)swModel;
                // With this subscription the form closes itself through
                // swPartAssembly_DestroyNotify when the document goes away; FormClosed removes the
                // handler again.
                this.swPart.DestroyNotify += this.swPartAssembly_DestroyNotify;
            }
            else if (swModel != null && swModel.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                this.swAssem = (AssemblyDoc)swModel;
                // Same hook as for a part, kept in a separate field because the assembly interface
                // is a different type.
                this.swAssem.DestroyNotify += this.swPartAssembly_DestroyNotify;
            }
        }


        /// <summary>
        /// Checks for subscribers before invoking, so closing the form when nobody is listening
        /// raises nothing.
        /// </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }


        /// <summary>
        /// Pairs one marker PictureBox with its current centre in pnlDisp pixels and the ordered
        /// list of rotations SetDirection applies when that marker is clicked.
        /// </summary>
        private class DispDirectionPoint
        {
            /// <summary>
            /// Marker centre in panel coordinates, rewritten by CalculateALLPoint on every paint.
            /// PaintDisplayIcon centres the box on it, and PaintAllLine and PaintBlottingOut draw
            /// through it.
            /// </summary>
            public Point Axes
            {
                get { return axes; }
                set { axes = value; }
            }

            /// <summary>
            /// Applied in list order. Rotations do not commute, so swapping two entries changes the
            /// final view direction.
            /// </summary>
            public List<RotationAngle> RotationAngles
            {
                get { return rotationAngles; }
                set { rotationAngles = value; }
            }

            public PictureBox PictureBoxIcon
            {
                get { return pictureBoxIcon; }
                set { pictureBoxIcon = value; }
            }
            private Point axes;

            private List<RotationAngle> rotationAngles = new List<RotationAngle>();
            private PictureBox pictureBoxIcon;

            /// <summary>
            /// Axes starts at (0, 0) and stays there until CalculateALLPoint runs. The rotation
            /// list is stored by reference, not copied.
            /// </summary>
            public DispDirectionPoint(List<RotationAngle> pRotationAngles, PictureBox pPictureBoxIcon)
            {
                this.axes = new Point();
                this.rotationAngles = pRotationAngles;
                this.pictureBoxIcon = pPictureBoxIcon;
            }
        }

        /// <summary>
        /// Fixed slot of each marker in dispDirectionPoints; SetDispDirectionPoints must add
        /// entries in exactly this order. YANE_* entries are points on the top outline or top face,
        /// and each SOKO_* entry shares its X with a YANE_* point and lies verticalBarDiff lower.
        /// VERTICAL_* entries sit halfway down the upright edges.
        /// </summary>
        private enum DispDirectionPointsIndex : int
        { 
            YANE_LEFT = 0,
            VERTICAL_LEFT_INTERVAL = 1,
            SOKO_LEFT = 2,
            YANE_LEFT_FRONT_INTERVAL = 3,
            LEFT_FRONT_CENTER = 4,
            SOKO_LEFT_FRONT_INTERVAL = 5,
            YANE_CENTER_FRONT = 6,
            VERTICAL_CENTER_FRONT_INTERVAL = 7,
            SOKO_CENTER_FRONT = 8,
            YANE_LEFT_BACK_INTERVAL = 9,
            LEFT_BACK_CENTER = 10,
            SOKO_LEFT_BACK_INTERVAL = 11,
            YANE_CENTER = 12,
            SOKO_CENTER = 13,
            YANE_RIGHT_FRONT_INTERVAL = 14,
            RIGHT_FRONT_CENTER = 15,
            SOKO_RIGHT_FRONT_INTERVAL = 16,
            YANE_CENTER_BACK = 17,
            VERTICAL_CENTER_BACK_INTERVAL = 18,
            SOKO_CENTER_BACK = 19,
            YANE_RIGHT_BACK_INTERVAL = 20,
            RIGHT_BACK_CENTER = 21,
            SOKO_RIGHT_BACK_INTERVAL = 22,
            YANE_RIGHT = 23,
            VERTICAL_RIGHT_INTERVAL = 24,
            SOKO_RIGHT = 25    
        }

        /// <summary>
        /// One rotation step as passed to ModelView.RotateAboutAxis. It holds an angle in degrees,
        /// converted to radians before use, a point the axis passes through, and the axis
        /// direction. Every step built in SetDispDirectionPoints passes through the origin.
        /// </summary>
        private struct RotationAngle
        {
            public double angle;
            public int rotationCentralX;
            public int rotationCentralY;
            public int rotationCentralZ;
            public int rotationAxesX;
            public int rotationAxesY;
            public int rotationAxesZ;
        }

        /// <summary>
        /// The values match the order in which the constructor adds combo items, so
        /// SetDispDirectionPoints compares SelectedIndex with them directly.
        /// </summary>
        private enum enmAngle
        {
            ANGLE_30 = 0,
            ANGLE_45,
            ANGLE_ISOMETRIC
        }

        /// <summary>
        /// コンボボックスの要素を格納する構造体
        /// </summary>
        private struct sctComboBoxItem
        {
            private int _value;
            private string _name;

            //  IDの取得
            public int Value
            {
                get
                {
                    return _value;
                }
            }

            //  名称の取得
            public string Name
            {
                get
                {
                    return _name;
                }
            }

            /// <summary>
            /// Fixed at construction; both properties are read-only, so an item cannot change after
            /// it is added to the combo.
            /// </summary>
            public sctComboBoxItem(int value, string name)
            {
                this._value = value;
                this._name = name;
            }

            /// <summary>
            /// The ComboBox displays an item through ToString, so this returns the label, such as
            /// "30°", rather than the struct's type name.
            /// </summary>
            public override string ToString()
            {
                return this._name;
            }
        }

        /// <summary>
        /// Rebuilds all 26 entries for the current angle choice. Each entry, read from the front
        /// view, has a turn about the Y axis (0, 1, 0) by 0, ±45, ±90, ±135 or 180 degrees, except
        /// the two face-centre entries that turn only about X. Most entries then add a turn by
        /// ±changeAngle about the X, Z or diagonal (±1, 0, 1) axis. Each YANE_ entry uses the
        /// opposite sign to its SOKO_ partner. Positions are left empty here and filled by
        /// CalculateALLPoint.
        /// </summary>
        private void SetDispDirectionPoints()
        {
            double changeAngle = 0;
            // Clearing first keeps the list at exactly 26 entries however often Load and the combo
            // handler call this.
            this.dispDirectionPoints.Clear();
            // If no item is selected, changeAngle stays 0, and every second turn becomes a zero
            // turn.
            if (this.cmbAngleChange.SelectedIndex == (int)enmAngle.ANGLE_30)
            {
                changeAngle = 30;
            }
            else if (this.cmbAngleChange.SelectedIndex == (int)enmAngle.ANGLE_45)
            {
                changeAngle = 45;
            }
            else if (this.cmbAngleChange.SelectedIndex == (int)enmAngle.ANGLE_ISOMETRIC)
            {
                // Isometric tilt: arctan(1/√2) ≈ 35.2644 degrees, the elevation at which the three
                // model axes appear equally foreshortened.
                changeAngle = 35.2644;
            }

            // The entries below are added in DispDirectionPointsIndex order, starting with
            // YANE_LEFT at 0. Inserting, removing or moving one shifts every later index and
            // breaks the layout and drawing code.
            List<RotationAngle> YaneLeftRotationAngles = new List<RotationAngle>();
            YaneLeftRotationAngles.Add(SetRotationAngle(45.0, 0, 0, 0, 0, 1, 0));
            YaneLeftRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneLeftRotationAngles, this.pbxYaneLeft));

            List<RotationAngle> VerticalLeftIntervalRotationAngles = new List<RotationAngle>();
            VerticalLeftIntervalRotationAngles.Add(SetRotationAngle(45.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(VerticalLeftIntervalRotationAngles, this.pbxVerticalLeftInterval));

            List<RotationAngle> SokoLeftRotationAngles = new List<RotationAngle>();
            SokoLeftRotationAngles.Add(SetRotationAngle(45.0, 0, 0, 0, 0, 1, 0));
            SokoLeftRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoLeftRotationAngles, this.pbxSokoLeft));

            List<RotationAngle> YaneLeftFrontIntervalRotationAngles = new List<RotationAngle>();
            YaneLeftFrontIntervalRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneLeftFrontIntervalRotationAngles, this.pbxYaneLeftFrontInterval));

            List<RotationAngle> LeftFrontCenterRotationAngles = new List<RotationAngle>();
            // This entry carries a zero angle, so clicking its marker leaves the view at the
            // restored front orientation before the zoom.
            LeftFrontCenterRotationAngles.Add(SetRotationAngle(0, 0, 0, 0, 0, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(LeftFrontCenterRotationAngles, this.pbxLeftFrontCenter));

            List<RotationAngle> SokoLeftFrontIntervalRotationAngles = new List<RotationAngle>();
            SokoLeftFrontIntervalRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoLeftFrontIntervalRotationAngles, this.pbxSokoLeftFrontInterval));

            List<RotationAngle> YaneCenterFrontRotationAngles = new List<RotationAngle>();
            YaneCenterFrontRotationAngles.Add(SetRotationAngle(-45.0, 0, 0, 0, 0, 1, 0));
            YaneCenterFrontRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, -1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneCenterFrontRotationAngles, this.pbxYaneCenterFront));

            List<RotationAngle> VerticalCenterFrontIntervalRotationAngles = new List<RotationAngle>();
            VerticalCenterFrontIntervalRotationAngles.Add(SetRotationAngle(-45.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(VerticalCenterFrontIntervalRotationAngles, this.pbxVerticalCenterFrontInterval));

            List<RotationAngle> SokoCenterFrontRotationAngles = new List<RotationAngle>();
            SokoCenterFrontRotationAngles.Add(SetRotationAngle(-45.0, 0, 0, 0, 0, 1, 0));
            SokoCenterFrontRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, -1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoCenterFrontRotationAngles, this.pbxSokoCenterFront));

            List<RotationAngle> YaneLeftBackIntervalRotationAngles = new List<RotationAngle>();
            // The ±90 turns about Y are followed by a tilt about the Z axis (0, 0, 1). The
            // left-back pair uses +90 and the right-front pair −90; within each pair the YANE_ and
            // SOKO_ entries take opposite tilt signs.
            YaneLeftBackIntervalRotationAngles.Add(SetRotationAngle(90.0, 0, 0, 0, 0, 1, 0));
            YaneLeftBackIntervalRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 0, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneLeftBackIntervalRotationAngles, this.pbxYaneLeftBackInterval));

            List<RotationAngle> LeftBackCenterRotationAngles = new List<RotationAngle>();
            LeftBackCenterRotationAngles.Add(SetRotationAngle(90.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(LeftBackCenterRotationAngles, this.pbxLeftBackCenter));

            List<RotationAngle> SokoLeftBackIntervalRotationAngles = new List<RotationAngle>();
            SokoLeftBackIntervalRotationAngles.Add(SetRotationAngle(90.0, 0, 0, 0, 0, 1, 0));
            SokoLeftBackIntervalRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 0, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoLeftBackIntervalRotationAngles, this.pbxSokoLeftBackInterval));

            List<RotationAngle> YaneCenterRotationAngles = new List<RotationAngle>();
            // Only a single 90-degree turn about X. YANE_CENTER uses +90 and SOKO_CENTER −90, so
            // these two face-centre markers give opposite directions.
            YaneCenterRotationAngles.Add(SetRotationAngle(90.0, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneCenterRotationAngles, this.pbxYaneCenter));

            List<RotationAngle> SokoCenterRotationAngles = new List<RotationAngle>();
            SokoCenterRotationAngles.Add(SetRotationAngle(-90.0, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoCenterRotationAngles, this.pbxSokoCenter));

            List<RotationAngle> YaneRightFrontIntervalRotationAngles = new List<RotationAngle>();
            YaneRightFrontIntervalRotationAngles.Add(SetRotationAngle(-90.0, 0, 0, 0, 0, 1, 0));
            YaneRightFrontIntervalRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 0, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneRightFrontIntervalRotationAngles, this.pbxYaneRightFrontInterval));

            List<RotationAngle> RightFrontCenterRotationAngles = new List<RotationAngle>();
            RightFrontCenterRotationAngles.Add(SetRotationAngle(-90.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(RightFrontCenterRotationAngles, this.pbxRightFrontCenter));

            List<RotationAngle> SokoRightFrontIntervalRotationAngles = new List<RotationAngle>();
            SokoRightFrontIntervalRotationAngles.Add(SetRotationAngle(-90.0, 0, 0, 0, 0, 1, 0));
            SokoRightFrontIntervalRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 0, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoRightFrontIntervalRotationAngles, this.pbxSokoRightFrontInterval));

            List<RotationAngle> YaneCenterBackRotationAngles = new List<RotationAngle>();
            YaneCenterBackRotationAngles.Add(SetRotationAngle(135.0, 0, 0, 0, 0, 1, 0));
            YaneCenterBackRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, -1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneCenterBackRotationAngles, this.pbxYaneCenterBack));

            List<RotationAngle> VerticalCenterBackIntervalRotationAngles = new List<RotationAngle>();
            VerticalCenterBackIntervalRotationAngles.Add(SetRotationAngle(135.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(VerticalCenterBackIntervalRotationAngles, this.pbxVerticalCenterBackInterval));

            List<RotationAngle> SokoCenterBackRotationAngles = new List<RotationAngle>();
            SokoCenterBackRotationAngles.Add(SetRotationAngle(135.0, 0, 0, 0, 0, 1, 0));
            SokoCenterBackRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, -1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoCenterBackRotationAngles, this.pbxSokoCenterBack));

            List<RotationAngle> YaneRightBackIntervalRotationAngles = new List<RotationAngle>();
            // The 180-degree turn about Y is followed by a tilt about X (1, 0, 0). The YANE_ entry
            // takes −changeAngle and the SOKO_ entry +changeAngle, the reverse of the front pair
            // at index 3 and 5.
            YaneRightBackIntervalRotationAngles.Add(SetRotationAngle(180.0, 0, 0, 0, 0, 1, 0));
            YaneRightBackIntervalRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneRightBackIntervalRotationAngles, this.pbxYaneRightBackInterval));

            List<RotationAngle> RightBackCenterRotationAngles = new List<RotationAngle>();
            RightBackCenterRotationAngles.Add(SetRotationAngle(180.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(RightBackCenterRotationAngles, this.pbxRightBackCenter));

            List<RotationAngle> SokoRightBackIntervalRotationAngles = new List<RotationAngle>();
            SokoRightBackIntervalRotationAngles.Add(SetRotationAngle(180.0, 0, 0, 0, 0, 1, 0));
            SokoRightBackIntervalRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 1, 0, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoRightBackIntervalRotationAngles, this.pbxSokoRightBackInterval));

            List<RotationAngle> YaneRightRotationAngles = new List<RotationAngle>();
            YaneRightRotationAngles.Add(SetRotationAngle(-135.0, 0, 0, 0, 0, 1, 0));
            YaneRightRotationAngles.Add(SetRotationAngle(-changeAngle, 0, 0, 0, 1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(YaneRightRotationAngles, this.pbxYaneRight));

            List<RotationAngle> VerticalRightIntervalRotationAngles = new List<RotationAngle>();
            VerticalRightIntervalRotationAngles.Add(SetRotationAngle(-135.0, 0, 0, 0, 0, 1, 0));
            this.dispDirectionPoints.Add(new DispDirectionPoint(VerticalRightIntervalRotationAngles, this.pbxVerticalRightInterval));

            List<RotationAngle> SokoRightRotationAngles = new List<RotationAngle>();
            SokoRightRotationAngles.Add(SetRotationAngle(-135.0, 0, 0, 0, 0, 1, 0));
            SokoRightRotationAngles.Add(SetRotationAngle(changeAngle, 0, 0, 0, 1, 0, 1));
            this.dispDirectionPoints.Add(new DispDirectionPoint(SokoRightRotationAngles, this.pbxSokoRight));
        }

        /// <summary>
        /// Assigns every field of the local struct before returning it, which C# requires for a
        /// struct variable declared without new.
        /// </summary>
        private RotationAngle SetRotationAngle(double angle, int rotationCentralX, int rotationCentralY, int rotationCentralZ, int rotationAxesX, int rotationAxesY, int rotationAxesZ)
        {
            RotationAngle rotationAngle;
            rotationAngle.angle = angle;
            rotationAngle.rotationCentralX = rotationCentralX;
            rotationAngle.rotationCentralY = rotationCentralY;
            rotationAngle.rotationCentralZ = rotationCentralZ;
            rotationAngle.rotationAxesX = rotationAxesX;
            rotationAngle.rotationAxesY = rotationAxesY;
            rotationAngle.rotationAxesZ = rotationAxesZ;
            return rotationAngle;
        }

        /// <summary>
        /// Shrinks the longer side so that width:height equals aspectX:aspectY. With both factors
        /// 1, heightRatio is the width and widthRatio the height. For a 300x200 panel, 300 &gt;
        /// 200, so Width becomes 200 and the result is 200x200. Equal sides are returned unchanged.
        /// </summary>
        private System.Drawing.Size ReviseAspectRatio(System.Drawing.Size size)
        {
            System.Drawing.Size reviseSize = new Size();

            reviseSize.Width = size.Width;
            reviseSize.Height = size.Height;

            int heightRatio = reviseSize.Width * this.aspectX;
            int widthRatio = reviseSize.Height * this.aspectY;

            if (heightRatio < widthRatio)//Widthのほうが長い場合

            {
                // For a 200x300 panel, heightRatio 200 is less than widthRatio 300, so Height
                // becomes 200 and the result is 200x200.
                reviseSize.Height = heightRatio * this.aspectY;
            }
            else if (heightRatio > widthRatio)//Heightのほうが長い場合
            {
                reviseSize.Width = widthRatio * this.aspectX;
            }

            return reviseSize;
        }

        /// <summary>
        /// Positions are computed first because the fill, the lines and the marker moves all read
        /// Axes. The gray bottom face is filled before the lines so the edges are drawn over it.
        /// Markers are moved last.
        /// </summary>
        private void PaintDisplay()
        {
            this.SuspendLayout();

            CalculateALLPoint();

            // Draws on a Graphics created for the panel and disposes it once the lines are done.
            // The picture is rebuilt from a white clear on each Paint and Resize, so nothing from
            // an earlier size remains.
            Graphics graph = this.pnlDisp.CreateGraphics();
            graph.Clear(Color.White);
            PaintBlottingOut(graph);
            PaintAllLine(graph);
            graph.Dispose();

            PaintDisplayIcon();

            this.ResumeLayout();
        }

        /// <summary>
        /// Sizes each marker to 5% of the square side and centres it on its Axes point. For side
        /// 200 the box is 10x10, and a point at (90, 20) gives the location (85, 15).
        /// </summary>
        private void PaintDisplayIcon()
        {
            foreach (var dispDirectionPoint in this.dispDirectionPoints)
            {
                int IconWidth = (int)(this.basePoint.X * 0.05);
                int IconHeight = (int)(this.basePoint.Y * 0.05);
                dispDirectionPoint.PictureBoxIcon.Width = IconWidth;
                dispDirectionPoint.PictureBoxIcon.Height = IconHeight;

                System.Drawing.Point Location = new Point();

                Location.X = dispDirectionPoint.Axes.X - (IconWidth / 2);
                Location.Y = dispDirectionPoint.Axes.Y - (IconHeight / 2);
                dispDirectionPoint.PictureBoxIcon.Location = Location;
            }
        }

        /// <summary>
        /// Lays out the cube from the square side s. The four top corners are mostLeftTop plus
        /// fixed offsets, and each bottom point is its top point moved down by verticalBarDiff.
        /// Every other point is the integer midpoint of two points computed earlier, so the order
        /// of these steps matters.
        /// </summary>
        private void CalculateALLPoint()
        {
            Size maxSize = ReviseAspectRatio(new Size(this.pnlDisp.Width, this.pnlDisp.Height));

            // Point(Size) copies Width and Height into X and Y, so basePoint holds the square's
            // size, not a location.
            this.basePoint = new Point(maxSize);

            this.mostLeftTop.X = (int)(this.basePoint.X * 0.15);
            this.mostLeftTop.Y = (int)(this.basePoint.Y * 0.1);
            this.yaneCenterBackdiff.X = (int)(this.basePoint.X * 0.3);
            this.yaneCenterBackdiff.Y = 0;
            this.yaneRightdiff.X = (int)(this.basePoint.X * 0.7);
            this.yaneRightdiff.Y = (int)(this.basePoint.Y * 0.05);
            this.yaneCenterFrontdiff.X = (int)(this.basePoint.X * 0.4);
            this.yaneCenterFrontdiff.Y = (int)(this.basePoint.Y * 0.25);
            this.yaneLeftdiff.X = 0;
            this.yaneLeftdiff.Y = (int)(this.basePoint.Y * 0.2);
            this.verticalBarDiff = (int)(this.basePoint.Y * 0.4);

            // With s = 200, mostLeftTop is (30, 20). The top corners come out as centre-back (90,
            // 20), right (170, 30), centre-front (110, 70) and left (30, 60).
            Point yaneCenterBack = new Point(this.mostLeftTop.X + this.yaneCenterBackdiff.X, this.mostLeftTop.Y + this.yaneCenterBackdiff.Y);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_BACK].Axes = yaneCenterBack;

            Point yaneRight = new Point(this.mostLeftTop.X + this.yaneRightdiff.X, this.mostLeftTop.Y + this.yaneRightdiff.Y);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT].Axes = yaneRight;

            Point yaneCenterFront = new Point(this.mostLeftTop.X + this.yaneCenterFrontdiff.X, this.mostLeftTop.Y + this.yaneCenterFrontdiff.Y);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_FRONT].Axes = yaneCenterFront;

            Point yaneLeft = new Point(this.mostLeftTop.X + this.yaneLeftdiff.X, this.mostLeftTop.Y + this.yaneLeftdiff.Y);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT].Axes = yaneLeft;

            // Midpoints use integer division, which drops any remainder: with s = 200 the
            // right-back point is ((90+170)/2, (20+30)/2) = (130, 25).
            Point yaneRightBack = new Point((yaneCenterBack.X + yaneRight.X) / 2, (yaneCenterBack.Y + yaneRight.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_BACK_INTERVAL].Axes = yaneRightBack;

            Point yaneRightFront = new Point((yaneRight.X + yaneCenterFront.X) / 2, (yaneRight.Y + yaneCenterFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_FRONT_INTERVAL].Axes = yaneRightFront;

            Point yaneLeftFront = new Point((yaneCenterFront.X + yaneLeft.X) / 2, (yaneCenterFront.Y + yaneLeft.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_FRONT_INTERVAL].Axes = yaneLeftFront;

            Point yaneLeftBack = new Point((yaneCenterBack.X + yaneLeft.X) / 2, (yaneCenterBack.Y + yaneLeft.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_BACK_INTERVAL].Axes = yaneLeftBack;

            // Bottom points keep the X of the top point above them and only Y moves, so the
            // upright edges are drawn as vertical lines; with s = 200, centre-back drops from (90,
            // 20) to (90, 100).
            Point sokoCenterBack = new Point(yaneCenterBack.X, yaneCenterBack.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_BACK].Axes = sokoCenterBack;

            Point sokoRight = new Point(yaneRight.X, yaneRight.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT].Axes = sokoRight;

            Point sokoCenterFront = new Point(yaneCenterFront.X, yaneCenterFront.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_FRONT].Axes = sokoCenterFront;

            Point sokoLeft = new Point(yaneLeft.X, yaneLeft.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT].Axes = sokoLeft;

            Point sokoRightBack = new Point(yaneRightBack.X, yaneRightBack.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_BACK_INTERVAL].Axes = sokoRightBack;

            Point sokoRightFront = new Point(yaneRightFront.X, yaneRightFront.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_FRONT_INTERVAL].Axes = sokoRightFront;

            Point sokoLeftFront = new Point(yaneLeftFront.X, yaneLeftFront.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_FRONT_INTERVAL].Axes = sokoLeftFront;

            Point sokoLeftBack = new Point(yaneLeftBack.X, yaneLeftBack.Y + this.verticalBarDiff);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_BACK_INTERVAL].Axes = sokoLeftBack;

            // Upright-edge midpoints lie halfway between a top corner and the bottom corner below
            // it, for example (90, 60) for centre-back when s = 200.
            Point verticalCenterBack = new Point((yaneCenterBack.X + sokoCenterBack.X) / 2, (yaneCenterBack.Y + sokoCenterBack.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_BACK_INTERVAL].Axes = verticalCenterBack;

            Point verticalRight = new Point((yaneRight.X + sokoRight.X) / 2, (yaneRight.Y + sokoRight.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_RIGHT_INTERVAL].Axes = verticalRight;

            Point verticalCenterFront = new Point((yaneCenterFront.X + sokoCenterFront.X) / 2, (yaneCenterFront.Y + sokoCenterFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_FRONT_INTERVAL].Axes = verticalCenterFront;

            Point verticalLeft = new Point((yaneLeft.X + sokoLeft.X) / 2, (yaneLeft.Y + sokoLeft.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_LEFT_INTERVAL].Axes = verticalLeft;

            // Top face centre is the midpoint of the right-back and left-front edge midpoints,
            // where PaintAllLine's two crossing lines meet. With s = 200 these are (130, 25) and
            // (70, 65), giving (100, 45).
            Point yaneCenter = new Point((yaneRightBack.X + yaneLeftFront.X) / 2, (yaneRightBack.Y + yaneLeftFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER].Axes = yaneCenter;

            // Side face centres lie halfway between a top edge midpoint and the bottom point
            // directly below it.
            Point rightBackCenter = new Point((yaneRightBack.X + sokoRightBack.X) / 2, (yaneRightBack.Y + sokoRightBack.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.RIGHT_BACK_CENTER].Axes = rightBackCenter;

            Point rightFrontCenter = new Point((yaneRightFront.X + sokoRightFront.X) / 2, (yaneRightFront.Y + sokoRightFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.RIGHT_FRONT_CENTER].Axes = rightFrontCenter;

            Point leftFrontCenter = new Point((yaneLeftFront.X + sokoLeftFront.X) / 2, (yaneLeftFront.Y + sokoLeftFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.LEFT_FRONT_CENTER].Axes = leftFrontCenter;

            Point leftBackCenter = new Point((yaneLeftBack.X + sokoLeftBack.X) / 2, (yaneLeftBack.Y + sokoLeftBack.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.LEFT_BACK_CENTER].Axes = leftBackCenter;

            // Bottom face centre follows the same rule as the top: the midpoint of the bottom
            // right-back and left-front points.
            Point sokoCenter = new Point((sokoRightBack.X + sokoLeftFront.X) / 2, (sokoRightBack.Y + sokoLeftFront.Y) / 2);
            this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER].Axes = sokoCenter;
        }

        /// <summary>
        /// Draws the cube outline. Edges drawn as visible use solid 4-pixel lines. The back upright
        /// edges, the back bottom edges, the bottom face's crossing lines and the back half of the
        /// mid-height ring use 3-pixel dashes (3 on, 2 off, in multiples of the pen width).
        /// </summary>
        private void PaintAllLine(Graphics graph)
        {
            Pen blackPen = new Pen(Color.Black);
            blackPen.Width = 4;

            Pen blackDashPen = new Pen(Color.Black);
            blackDashPen.DashPattern = new float[] { 3, 2 };
            blackDashPen.Width = 3;

            // Five points, with the first repeated at the end, close the top outline, because
            // DrawLines does not join the last point back to the first.
            Point[] YaneFreamPoints = new Point[5];
            YaneFreamPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_BACK].Axes;
            YaneFreamPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT].Axes;            
            YaneFreamPoints[2] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_FRONT].Axes;
            YaneFreamPoints[3] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT].Axes;
            YaneFreamPoints[4] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_BACK].Axes;
            graph.DrawLines(blackPen, YaneFreamPoints);

            // The two crossing lines join opposite edge midpoints of the top face and meet at the
            // YANE_CENTER point.
            Point[] YaneCrossPoints1 = new Point[2];
            YaneCrossPoints1[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_FRONT_INTERVAL].Axes;
            YaneCrossPoints1[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_BACK_INTERVAL].Axes;
            graph.DrawLines(blackPen, YaneCrossPoints1);

            Point[] YaneCrossPoints2 = new Point[2];
            YaneCrossPoints2[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_BACK_INTERVAL].Axes;
            YaneCrossPoints2[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackPen, YaneCrossPoints2);

            Point[] VerticalRightPoints = new Point[2];
            VerticalRightPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT].Axes;
            VerticalRightPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT].Axes;
            graph.DrawLines(blackPen, VerticalRightPoints);

            Point[] VerticalRightFrontPoints = new Point[2];
            VerticalRightFrontPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_FRONT_INTERVAL].Axes;
            VerticalRightFrontPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackPen, VerticalRightFrontPoints);

            Point[] VerticalCenterFrontPoints = new Point[2];
            VerticalCenterFrontPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_FRONT].Axes;
            VerticalCenterFrontPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_FRONT].Axes;
            graph.DrawLines(blackPen, VerticalCenterFrontPoints);

            Point[] VerticalLeftFrontPoints = new Point[2];
            VerticalLeftFrontPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_FRONT_INTERVAL].Axes;
            VerticalLeftFrontPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackPen, VerticalLeftFrontPoints);

            Point[] VerticalLeftPoints = new Point[2];
            VerticalLeftPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT].Axes;
            VerticalLeftPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT].Axes;
            graph.DrawLines(blackPen, VerticalLeftPoints);

            // The upright edge behind the cube and the two back-side midpoint lines are dashed,
            // marking them as hidden.
            Point[] VerticalLeftBackDashPoints = new Point[2];
            VerticalLeftBackDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_LEFT_BACK_INTERVAL].Axes;
            VerticalLeftBackDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_BACK_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, VerticalLeftBackDashPoints);

            Point[] VerticalCenterBackDashPoints = new Point[2];
            VerticalCenterBackDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_CENTER_BACK].Axes;
            VerticalCenterBackDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_BACK].Axes;
            graph.DrawLines(blackDashPen, VerticalCenterBackDashPoints);

            Point[] VerticalRightBackDashPoints = new Point[2];
            VerticalRightBackDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.YANE_RIGHT_BACK_INTERVAL].Axes;
            VerticalRightBackDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_BACK_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, VerticalRightBackDashPoints);

            // The bottom outline is split in two: the two back edges through SOKO_CENTER_BACK are
            // dashed, and the two front edges through SOKO_CENTER_FRONT are solid.
            Point[] SokoBackDashPoints = new Point[3];
            SokoBackDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT].Axes;
            SokoBackDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_BACK].Axes;
            SokoBackDashPoints[2] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT].Axes;
            graph.DrawLines(blackDashPen, SokoBackDashPoints);

            Point[] SokoFrontPoints = new Point[3];
            SokoFrontPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT].Axes;
            SokoFrontPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_FRONT].Axes;
            SokoFrontPoints[2] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT].Axes;
            graph.DrawLines(blackPen, SokoFrontPoints);

            Point[] SokoCrossDashPoints1 = new Point[2];
            SokoCrossDashPoints1[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_BACK_INTERVAL].Axes;
            SokoCrossDashPoints1[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, SokoCrossDashPoints1);

            Point[] SokoCrossDashPoints2 = new Point[2];
            SokoCrossDashPoints2[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT_BACK_INTERVAL].Axes;
            SokoCrossDashPoints2[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, SokoCrossDashPoints2);

            // A ring at mid-height through the four upright-edge midpoints, dashed on the back
            // half and solid on the front half.
            Point[] HorizontalBackRightDashPoints = new Point[2];
            HorizontalBackRightDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_BACK_INTERVAL].Axes;
            HorizontalBackRightDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_RIGHT_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, HorizontalBackRightDashPoints);

            Point[] HorizontalFrontRightPoints = new Point[2];
            HorizontalFrontRightPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_RIGHT_INTERVAL].Axes;
            HorizontalFrontRightPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_FRONT_INTERVAL].Axes;
            graph.DrawLines(blackPen, HorizontalFrontRightPoints);

            Point[] HorizontalFrontLeftPoints = new Point[2];
            HorizontalFrontLeftPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_FRONT_INTERVAL].Axes;
            HorizontalFrontLeftPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_LEFT_INTERVAL].Axes;
            graph.DrawLines(blackPen, HorizontalFrontLeftPoints);

            Point[] HorizontalBackLeftDashPoints = new Point[2];
            HorizontalBackLeftDashPoints[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_LEFT_INTERVAL].Axes;
            HorizontalBackLeftDashPoints[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.VERTICAL_CENTER_BACK_INTERVAL].Axes;
            graph.DrawLines(blackDashPen, HorizontalBackLeftDashPoints);
        }

        /// <summary>
        /// Fills the bottom face quadrilateral in light gray. PaintDisplay calls this before
        /// PaintAllLine so the outline stays visible over the fill.
        /// </summary>
        private void PaintBlottingOut(Graphics graph)
        {
            Brush myBrush = new SolidBrush(Color.LightGray);

            Point[] SokoCenter = new Point[4];
            SokoCenter[0] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_FRONT].Axes;
            SokoCenter[1] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_RIGHT].Axes;
            SokoCenter[2] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_CENTER_BACK].Axes;
            SokoCenter[3] = this.dispDirectionPoints[(int)DispDirectionPointsIndex.SOKO_LEFT].Axes;
            graph.FillPolygon(myBrush, SokoCenter);
        }

        /// <summary>
        /// Degrees to radians; for example, 90 gives π/2 ≈ 1.5708. RotateAboutAxis receives this
        /// radian value.
        /// </summary>
        private double ConvertAngleToRadian(double angle)
        {
            return (angle * Math.PI) / 180;
        }

        /// <summary>
        /// Drawings are left alone. Otherwise the view is reset to the front named view, each
        /// stored rotation of the clicked marker is applied in list order, and the view is zoomed
        /// to fit.
        /// </summary>
        private void SetDirection(PictureBox pbx)
        {
            DispDirectionPoint dispDirectionPointChoice = null;

            //選択したアイコンから中枢情報を取得する。
            foreach (var dispDirectionPoint in this.dispDirectionPoints)
            {
                // Matches the PictureBox that raised Click by reference. pbxAnnounce is not in the
                // list and has no Click handler.
                if (dispDirectionPoint.PictureBoxIcon.Equals(pbx))
                {
                    dispDirectionPointChoice = dispDirectionPoint;
                    break;
                }
            }

            ModelDoc2 swModelDoc2 = default(ModelDoc2);
            swModelDoc2 = (ModelDoc2)this.swApp.ActiveDoc;
            // Reads ActiveDoc at click time, which may be a different document from the one hooked
            // in the constructor.
            if (swModelDoc2.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                //図面の場合は何もしない
                return;
            }
            //正面に設定
            swModelDoc2.ShowNamedView2(DIRECTION_FRONT, -1);

            ModelView swview = (ModelView)swModelDoc2.ActiveView;
            //方向を設定
            foreach (var rotationAngle in dispDirectionPointChoice.RotationAngles)
            {
                var radian = ConvertAngleToRadian(rotationAngle.angle);
                // Each call turns the current view further, so with two entries the second
                // rotation acts on the result of the first.
                swview.RotateAboutAxis(radian, rotationAngle.rotationCentralX, rotationAngle.rotationCentralY, rotationAngle.rotationCentralZ, rotationAngle.rotationAxesX, rotationAngle.rotationAxesY, rotationAngle.rotationAxesZ);
            }

            swModelDoc2.ViewZoomtofit2();//全体混雑ズーム
        }

        /// <summary>
        /// Closing the form raises FormClosed, which unhooks this handler and notifies the caller.
        /// Returns 0 as the notification result.
        /// </summary>
        private int swPartAssembly_DestroyNotify()
        {
            this.Close();
            return 0;
        }
        
        /// <summary>
        /// ドキュメントのイベントを外し、コマンド終了を通知する。
        /// </summary>
        private void FrmDispDirection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks before dropping the reference so a later destroy notification cannot reach
            // the closed form. The fields are set to null, so the checks skip them on any later
            // call.
            if (this.swPart != null)
            {
                this.swPart.DestroyNotify -= this.swPartAssembly_DestroyNotify;
                this.swPart = null;
            }
            if (this.swAssem != null)
            {
                this.swAssem.DestroyNotify -= this.swPartAssembly_DestroyNotify;
                this.swAssem = null;
            }
            OnCommandFinished(EventArgs.Empty);
        }

        /// <summary>
        /// Every panel repaint recalculates positions and redraws, so uncovering or resizing the
        /// window keeps the picture in step with the panel size.
        /// </summary>
        private void pnlDisp_Paint(object sender, PaintEventArgs e)
        {
            PaintDisplay();
        }

        /// <summary>
        /// Fills the marker list before the form is first shown; the paint code indexes it and
        /// needs all 26 entries.
        /// </summary>
        private void FrmDispDirection_Load(object sender, EventArgs e)
        {
            SetDispDirectionPoints();
        }

        /// <summary>
        /// Highlights the marker under the mouse pointer. MouseLeave restores red, the color set in
        /// the designer.
        /// </summary>
        private void pbx_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.Blue;
        }

        private void pbx_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.Red;
        }

        /// <summary>
        /// Every marker box shares this handler, so the sender identifies which direction was
        /// chosen.
        /// </summary>
        private void pbx_Click(object sender, EventArgs e)
        {
            SetDirection((PictureBox)sender);
        }

        /// <summary>
        /// Shows the markers again once the drag ends; Resize has already moved them to their new
        /// points.
        /// </summary>
        private void FrmDispDirection_ResizeEnd(object sender, EventArgs e)
        {
            foreach (var dispDirectionPoint in this.dispDirectionPoints)
            {
                dispDirectionPoint.PictureBoxIcon.Visible = true;
            }
        }

        /// <summary>
        /// Hides the markers while the user drags the window to a new size.
        /// </summary>
        private void FrmDispDirection_ResizeBegin(object sender, EventArgs e)
        {
            foreach (var dispDirectionPoint in this.dispDirectionPoints)
            {
                dispDirectionPoint.PictureBoxIcon.Visible = false;
            }
        }

        /// <summary>
        /// Redraws on every size change so the square and the marker positions follow the panel.
        /// </summary>
        private void FrmDispDirection_Resize(object sender, EventArgs e)
        {
            PaintDisplay();
        }

        /// <summary>
        /// These three handlers are attached here, not in the designer. Removing each one first
        /// keeps exactly one subscription however many times the form is activated, because
        /// removing a handler that is not attached does nothing.
        /// </summary>
        private void FrmDispDirection_Activated(object sender, EventArgs e)
        {
            this.Resize -= this.FrmDispDirection_Resize;
            base.ResizeBegin -= this.FrmDispDirection_ResizeBegin;
            base.ResizeEnd -= this.FrmDispDirection_ResizeEnd;
            this.Resize += this.FrmDispDirection_Resize;
            base.ResizeBegin += this.FrmDispDirection_ResizeBegin;
            base.ResizeEnd += this.FrmDispDirection_ResizeEnd;
        }

        /// <summary>
        /// Rebuilds the rotations with the new tilt angle. The new entries start with empty Axes,
        /// which the next paint fills in. Until then the marker boxes keep their current locations.
        /// </summary>
        private void cmbAngleChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDispDirectionPoints();
        }
    }
}
