/*
 * Plain value type grouping a link's name, its title and a row number.
 */
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
    public struct LinkValue
    {
        public string LinkName;
        public string LinkTitle;
        public int rowNum;
    }
}
