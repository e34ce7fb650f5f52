using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
}
