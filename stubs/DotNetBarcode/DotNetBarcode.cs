// スタンドイン: バーコード・QR コード描画ライブラリ DotNetBarcode(どのパッケージ登録所にもない)。
// QR コードの画像は ZXing.Net 0.16.11 が作る。文字は Shift_JIS で符号化する(033 の文字数の上限と同じ数え方)。
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace DotNetBarcode
{
    public class DotNetBarcode
    {
        /// <summary>Data の QR コードの画像(一辺 Size ピクセル、周りに 4 セルの余白)</summary>
        public Bitmap QRCodeImage(string Data, int Size)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { CharacterSet = "Shift_JIS", Width = Size, Height = Size, Margin = 4 },
            };
            return writer.Write(Data);
        }
    }
}
