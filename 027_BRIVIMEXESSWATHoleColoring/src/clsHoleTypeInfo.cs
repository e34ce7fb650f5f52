/*
 * Classifies one SolidWorks feature as a hole that can be colored and tests it against a filter
 * row from DsHole. The constructor accepts only features whose type name is "HoleWzd" and reads
 * their wizard definition. When Standard2 is 9, it maps the hole type code to a HoleKinds_e value,
 * copies only the dimensions that kind uses and sets IsTarget. IsMatch requires the kind to equal
 * the row's Type_id and each of the row's ranges to contain the matching dimension; on success it
 * stores the row's color in HoleColor.
 */
using System;
using System.Linq;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Drawing;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    public class clsHoleTypeInfo
    {
        /// <summary>
        /// Wizard definition; it stays null for features that are not "HoleWzd".
        /// </summary>
        public WizardHoleFeatureData2 Hole;

        public HoleKinds_e HoleKind;

        public swWzdHoleTypes_e HoleType;

        public bool IsHole;

        public bool IsTarget;

        public int Standard;

        public string StandardName;

        /// <summary>
        /// Dimension fields stay null unless the hole kind uses them, and IsIn treats null as
        /// matching any range; e.g. a Simple hole has only Dia, so the bore, sink and thread ranges
        /// of a row never exclude it.
        /// </summary>
        public Double? Dia;

        public Double? BoreDia;

        public Double? BoreDepth;

        public Double? SinkDia;

        public Double? ThreadDepth;

        /// <summary>
        /// Set only by a successful IsMatch; otherwise it keeps the default Color.Empty.
        /// </summary>
        public Color HoleColor;

        public clsHoleTypeInfo(Feature swFeat)
        {
            this.IsHole = false;
            this.IsTarget = false;
            Dia = null;
            BoreDia = null;
            BoreDepth = null;
            this.HoleKind = HoleKinds_e.Other;

            // The type name must be exactly "HoleWzd"; for any other feature IsHole and IsTarget
            // stay false and HoleKind stays Other.
            string szTypeName = swFeat.GetTypeName2();
            if (szTypeName == "HoleWzd")
            {
                IsHole = true;
            }
            if (IsHole)
            {
                this.Hole = (WizardHoleFeatureData2)swFeat.GetDefinition();
                this.HoleType = (swWzdHoleTypes_e)Hole.Type;
                // Standard2 is the numeric code and Standard its name; only the numeric value
                // decides the classification below.
                Standard = Hole.Standard2;
                StandardName = Hole.Standard;
                // Holes with any other standard keep IsHole true but IsTarget false, so IsMatch
                // rejects them.
                if (Standard == 9)
                {
                    // Each group of type codes sets the kind and chooses which diameter property
                    // to read: HoleDiameter or TapDrillDiameter in some groups, the
                    // ThruHoleDiameter or ThruTapDrillDiameter variant in others. Counterbore
                    // groups also read bore diameter and depth, countersink groups read sink
                    // diameter, and tap groups read thread depth.
                    switch ((int)this.HoleType)
                    {
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                            this.Dia = Hole.HoleDiameter;
                            this.BoreDia = Hole.CounterBoreDiameter;
                            this.BoreDepth = Hole.CounterBoreDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.CounterBore;
                            break;
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                        case 21:
                            this.Dia = Hole.ThruHoleDiameter;
                            this.BoreDia = Hole.CounterBoreDiameter;
                            this.BoreDepth = Hole.CounterBoreDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.CounterBore;
                            break;
                        case 22:
                            this.Dia = Hole.HoleDiameter;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.Simple;
                            break;
                        case 25:
                            this.Dia = Hole.ThruHoleDiameter;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.Simple;
                            break;
                        case 24:
                        case 43:
                            this.Dia = Hole.HoleDiameter;
                            this.SinkDia = Hole.CounterSinkDiameter;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.CounterSink;
                            break;
                        case 29:
                        case 30:
                        case 44:
                        case 45:
                            this.Dia = Hole.ThruHoleDiameter;
                            this.SinkDia = Hole.CounterSinkDiameter;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.CounterSink;
                            break;
                        case 31:
                        case 32:
                        case 46:
                        case 47:
                            this.Dia = Hole.TapDrillDiameter;
                            this.ThreadDepth = Hole.ThreadDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.Tap;
                            break;
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 48:
                        case 49:
                        case 50:
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 55:
                            this.Dia = Hole.ThruTapDrillDiameter;
                            this.ThreadDepth = Hole.ThreadDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.Tap;
                            break;
                        case 37:
                        case 38:
                            this.Dia = Hole.TapDrillDiameter;
                            this.ThreadDepth = Hole.ThreadDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.PipeTap;
                            break;
                        case 39:
                        case 40:
                        case 41:
                        case 42:
                            this.Dia = Hole.ThruTapDrillDiameter;
                            this.ThreadDepth = Hole.ThreadDepth;
                            IsTarget = true;
                            this.HoleKind = HoleKinds_e.PipeTap;
                            break;
                        // Codes not listed, such as 23 or 26, become Other and never match a
                        // filter.
                        default:
                            IsTarget = false;
                            this.HoleKind = HoleKinds_e.Other;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Checks run as a chain that stops at the first failure: the target flag, then kind
        /// against Type_id, then the Dia, BoreDia, BoreDepth, SinkDia and ThreadDepth ranges. A
        /// column whose IsXxxNull check is true reads as null, which leaves that side of the range
        /// open.
        /// </summary>
        public bool IsMatch(DsHole.TFILTERRow row)
        {
            //形状種別とサイズの比較による色設定
            bool ret = this.IsTarget;
            if (ret)
            {
                // The kind's numeric value is compared directly with the row's TTYPE id, e.g. Tap
                // (4) matches Type_id 4.
                ret = (int)this.HoleKind == row.Type_id;
                if (ret)
                {
                    double? a = (row.IsDia_sNull() ? null : (double?)row.Dia_s);
                    double? b = (row.IsDia_eNull() ? null : (double?)row.Dia_e);
                    ret = IsIn(a, b, this.Dia);
                    if (ret)
                    {
                        a = (row.IsBoreDia_sNull() ? null : (double?)row.BoreDia_s);
                        b = (row.IsBoreDia_eNull() ? null : (double?)row.BoreDia_e);
                        ret = IsIn(a, b, this.BoreDia);
                        if (ret)
                        {
                            a = (row.IsBoreDepth_sNull() ? null : (double?)row.BoreDepth_s);
                            b = (row.IsBoreDepth_eNull() ? null : (double?)row.BoreDepth_e);
                            ret = IsIn(a, b, this.BoreDepth);
                            if (ret)
                            {
                                a = (row.IsSinkDia_sNull() ? null : (double?)row.SinkDia_s);
                                b = (row.IsSinkDia_eNull() ? null : (double?)row.SinkDia_e);
                                ret = IsIn(a, b, this.SinkDia);
                                if (ret)
                                {
                                    a = (row.IsThreadDepth_sNull() ? null : (double?)row.ThreadDepth_s);
                                    b = (row.IsThreadDepth_eNull() ? null : (double?)row.ThreadDepth_e);
                                    ret = IsIn(a, b, this.ThreadDepth);
                                    if (ret)
                                    {
                                        // The stored color text has "#" replaced by "0x" before
                                        // conversion, e.g. "#FF8000" becomes "0xFF8000"; each
                                        // successful call overwrites HoleColor.
                                        this.HoleColor = ColorTranslator.FromHtml(row.Color.Replace("#", "0x"));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        //単位比較に注意！！
        private bool IsIn(double? s, double? e, double? a)
        {
            // Starts true, so a missing bound or a missing hole dimension accepts any value.
            bool ret = true;
            if (s != null && e != null && a != null)
            {
                // Min and Max let a row give its bounds in either order, e.g. 10 to 5 acts as 5 to
                // 10.
                double min = Math.Min((double)s, (double)e);
                double max = Math.Max((double)s, (double)e);
                // Only the hole dimension is multiplied by 1000, not the bounds; with bounds 5 to
                // 10, a value of 0.006 becomes 6 and matches, while 0.012 becomes 12 and fails.
                // Both bounds are inclusive.
                a = a * 1000;
                ret = (a >= min && a <= max);
            }
            return ret;
        }

        /// <summary>
        /// Values 1 to 5 match the TTYPE ids seeded in LoadEnv and are compared with the TFILTER
        /// Type_id in IsMatch; Other (-1) is used only for holes that are never targets.
        /// </summary>
        public enum HoleKinds_e
        {
            CounterBore = 1,
            Simple = 2,
            CounterSink = 3,
            Tap = 4,
            PipeTap = 5,
            Other = -1
        }
    }
}
