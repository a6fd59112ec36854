/*
 * Builds a registration QR code as an SVG file. The code encodes url followed by id, and the
 * QRCoder SVG is nested in a taller outer SVG with the text centred below it. The file is written
 * as id.svg under RegisterImagePath, and the method returns the RegisterImageUrl prefix plus the
 * file name.
 */
using QRCoder;
using System;
using System.IO;
using System.Security;

namespace ObmeVex.Util
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public static class ImageTools
    {
        /// <summary>
        /// 生成推广（注册）二维码图片：内容为注册地址加主键，下方写上文字；存于 RegisterImagePath 目录，返回 RegisterImageUrl 下的地址
        /// </summary>
        /// <param name="text">图片下方文字（如客户简称）</param>
        /// <param name="url">注册地址</param>
        /// <param name="id">主键，接在注册地址后，也用作文件名</param>
        public static string GetExtensionImg(string text, string url, string id)
        {
            string qrSvg;
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode((url ?? "") + id, QRCodeGenerator.ECCLevel.Q))
                qrSvg = new SvgQRCode(data).GetGraphic(8);
            // Drops anything before the opening svg tag, such as an XML declaration, so the QR
            // markup can nest inside the outer svg.
            qrSvg = qrSvg.Substring(qrSvg.IndexOf("<svg", StringComparison.Ordinal));
            int size = ReadSize(qrSvg);
            // The canvas is 40 units taller than the QR, and the caption is centred 28 units below
            // it, escaped for XML. For a QR 200 wide this gives a 200 by 240 canvas with the text
            // at (100, 228).
            string svg = string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{0}\" height=\"{1}\">{2}<text x=\"{3}\" y=\"{4}\" text-anchor=\"middle\" font-size=\"24\">{5}</text></svg>",
                size, size + 40, qrSvg, size / 2, size + 28, SecurityElement.Escape(text ?? ""));
            // The folder defaults to RegisterImage when the setting is absent, and a relative path
            // is resolved against the application directory.
            string folder = Config.GetValue("RegisterImagePath") ?? "RegisterImage";
            if (!Path.IsPathRooted(folder))
                folder = Path.Combine(AppContext.BaseDirectory, folder);
            Directory.CreateDirectory(folder);
            string fileName = id + ".svg";
            File.WriteAllText(Path.Combine(folder, fileName), svg);
            return (Config.GetValue("RegisterImageUrl") ?? "") + fileName;
        }
        private static int ReadSize(string svg)
        {
            // Takes the first width="..." attribute, which after trimming belongs to the root svg
            // tag; its value must be a plain integer for int.Parse.
            int start = svg.IndexOf("width=\"", StringComparison.Ordinal) + 7;
            return int.Parse(svg.Substring(start, svg.IndexOf('"', start) - start));
        }
    }
}
