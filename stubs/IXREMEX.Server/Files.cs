// Part of the stand-in for the insurer's servers: the files they make (PDF copies of policies and
// receipts, the signed PDF, PNG images of the branding style) and their outbox of SMS and e-mails.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace IXREMEX.Server
{
    public static class Files
    {
        /// <summary>A one-page PDF (Helvetica, uncompressed text) with one line per entry.</summary>
        public static byte[] Pdf(IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var line in lines)
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            text.Append("ET");
            var content = text.ToString();
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.Latin1.GetByteCount(content)} >>\nstream\n{content}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        /// <summary>The text lines of a PDF made by Pdf; null when the bytes are not such a PDF.</summary>
        public static List<string> PdfLines(byte[] pdf)
        {
            var text = Encoding.Latin1.GetString(pdf ?? new byte[0]);
            if (!text.StartsWith("%PDF-")) return null;
            return Regex.Matches(text, @"\(((?:\\.|[^\\)])*)\) Tj")
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).ToList();
        }

        /// <summary>A square PNG of one colour ("#RRGGBB").</summary>
        public static byte[] Png(string color, int side)
        {
            var rgb = Convert.FromHexString(color.TrimStart('#'));
            var raw = new byte[side * (side * 3 + 1)];
            for (var y = 0; y < side; y++)
                for (var x = 0; x < side; x++)
                    Array.Copy(rgb, 0, raw, y * (side * 3 + 1) + 1 + x * 3, 3);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            WriteInt(header, 0, side); WriteInt(header, 4, side);
            header[8] = 8; header[9] = 2;
            Chunk(png, "IHDR", header);
            var data = new MemoryStream();
            using (var zlib = new ZLibStream(data, CompressionLevel.Optimal, true)) zlib.Write(raw);
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Chunk(Stream png, string type, byte[] data)
        {
            var buffer = new byte[data.Length + 12];
            WriteInt(buffer, 0, data.Length);
            Encoding.ASCII.GetBytes(type).CopyTo(buffer, 4);
            data.CopyTo(buffer, 8);
            uint crc = 0xFFFFFFFF;
            for (var i = 4; i < data.Length + 8; i++)
            {
                crc ^= buffer[i];
                for (var k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            WriteInt(buffer, data.Length + 8, (int)~crc);
            png.Write(buffer);
        }

        private static void WriteInt(byte[] buffer, int at, int value)
        {
            for (var i = 0; i < 4; i++) buffer[at + i] = (byte)(value >> (24 - 8 * i));
        }

        /// <summary>
        /// Folder of the messages the insurer sends: sms.jsonl holds one {"address","date","body"} line per SMS
        /// (date in Unix ms, as the phone's SMS inbox has it) and mail.jsonl one {"to","date","subject","body"} per
        /// e-mail. Set by IXREMEX_OUTBOX; by default the system temp folder's ixremex-outbox.
        /// </summary>
        public static string Outbox { get; set; } = Environment.GetEnvironmentVariable("IXREMEX_OUTBOX")
            ?? Path.Combine(Path.GetTempPath(), "ixremex-outbox");

        public static void Send(string file, object message)
        {
            Directory.CreateDirectory(Outbox);
            lock (Outbox)
                File.AppendAllText(Path.Combine(Outbox, file), JsonConvert.SerializeObject(message) + "\n");
        }
    }
}
