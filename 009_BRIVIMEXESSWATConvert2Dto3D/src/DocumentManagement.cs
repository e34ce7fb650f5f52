// Convert2Dto3D.cs が using する名前空間。この機能はその型を使わないため、名前空間だけを宣言する
namespace BRIVIMEX.ES.SWAT.Common.DocumentManagement
{
}
