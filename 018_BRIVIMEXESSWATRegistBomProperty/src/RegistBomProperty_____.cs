using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
}
