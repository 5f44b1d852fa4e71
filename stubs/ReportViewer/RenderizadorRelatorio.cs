// Stands for the PDF and image renderers of Microsoft.Reporting.WinForms: writes the text pages as PDF, images or EMF (vector).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Unlike the library's renderers, which lay out the report definition's items, fonts and
    /// formatting, this one prints only the plain text lines and footer that PaginasRelatorio gives
    /// for each page, in a single monospace font.
    /// </summary>
    internal static class RenderizadorRelatorio
    {
        private const float FONTE_MAXIMA = 10f;
        private const float ENTRELINHA_MAXIMA = 12f;
        private const float LARGURA_CARACTERE = 0.6f; // em, fonte monoespaçada (Courier)
        private const float DPI_TELA = 96f;

        /// <summary>Tamanho da fonte e entrelinha para que a maior linha e uma página cheia caibam nas margens.</summary>
        private static void Medidas(PaginasRelatorio paginas, ConfiguracaoPagina config, out float fonte, out float entrelinha)
        {
            float largura = config.Largura - config.MargemEsquerda - config.MargemDireita;
            float altura = config.Altura - config.MargemSuperior - config.MargemInferior;
            // The library keeps the font sizes the report defines; here the size shrinks so the
            // longest line fits the printable width, capped at 10 pt: with 523 pt between the
            // margins and a 100-character line, 523 / (0.6 × 100) gives 8.72 pt.
            fonte = Math.Min(FONTE_MAXIMA, largura / (LARGURA_CARACTERE * Math.Max(1, paginas.MaiorLinha())));
            // título, linha em branco, cabeçalho, traço, linhas de dados, linha em branco e rodapé
            entrelinha = Math.Min(ENTRELINHA_MAXIMA, altura / (PaginasRelatorio.LINHAS_POR_PAGINA + 6));
        }

        #region PDF

        public static void EscreverPdf(Stream saida, PaginasRelatorio paginas, ConfiguracaoPagina config)
        {
            float fonte, entrelinha;
            Medidas(paginas, config, out fonte, out entrelinha);

            int total = paginas.TotalPaginas;
            // 1 catálogo, 2 páginas, 3 fonte; cada página n tem o objeto 4 + 2n e o conteúdo 5 + 2n
            int objetos = 3 + 2 * total;
            long[] posicoes = new long[objetos + 1];
            MemoryStream pdf = new MemoryStream();

            Escrever(pdf, "%PDF-1.4\n");

            posicoes[1] = pdf.Length;
            Escrever(pdf, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");

            StringBuilder filhos = new StringBuilder();
            for (int n = 0; n < total; n++)
                filhos.Append(4 + 2 * n).Append(" 0 R ");
            posicoes[2] = pdf.Length;
            Escrever(pdf, "2 0 obj\n<< /Type /Pages /Kids [" + filhos.ToString().Trim() + "] /Count " + total + " >>\nendobj\n");

            posicoes[3] = pdf.Length;
            // The PDF only names the standard Courier font and does not embed it, and TextoPdf
            // turns any character outside Latin-1 into '?'.
            Escrever(pdf, "3 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>\nendobj\n");

            for (int n = 0; n < total; n++)
            {
                int pagina = n + 1;
                string conteudo = ConteudoPagina(paginas, pagina, config, fonte, entrelinha);

                posicoes[4 + 2 * n] = pdf.Length;
                Escrever(pdf, (4 + 2 * n) + " 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(config.Largura) + " " + Num(config.Altura)
                    + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * n) + " 0 R >>\nendobj\n");

                posicoes[5 + 2 * n] = pdf.Length;
                Escrever(pdf, (5 + 2 * n) + " 0 obj\n<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream\nendobj\n");
            }

            long xref = pdf.Length;
            StringBuilder tabela = new StringBuilder();
            tabela.Append("xref\n0 ").Append(objetos + 1).Append("\n0000000000 65535 f \n");
            for (int i = 1; i <= objetos; i++)
                tabela.Append(posicoes[i].ToString("D10")).Append(" 00000 n \n");
            tabela.Append("trailer\n<< /Size ").Append(objetos + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            Escrever(pdf, tabela.ToString());

            pdf.WriteTo(saida);
        }

        private static string ConteudoPagina(PaginasRelatorio paginas, int pagina, ConfiguracaoPagina config, float fonte, float entrelinha)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("BT\n/F1 ").Append(Num(fonte)).Append(" Tf\n").Append(Num(entrelinha)).Append(" TL\n");
            sb.Append(Num(config.MargemEsquerda)).Append(' ').Append(Num(config.Altura - config.MargemSuperior - entrelinha)).Append(" Td\n");
            foreach (string linha in paginas.TextoPagina(pagina))
                sb.Append(TextoPdf(linha)).Append(" Tj T*\n");
            sb.Append("ET\nBT\n/F1 ").Append(Num(fonte)).Append(" Tf\n");
            sb.Append(Num(config.MargemEsquerda)).Append(' ').Append(Num(config.MargemInferior)).Append(" Td\n");
            sb.Append(TextoPdf(paginas.Rodape(pagina))).Append(" Tj\nET");
            return sb.ToString();
        }

        /// <summary>Cadeia literal do PDF em WinAnsi: acentos como \ooo, o arquivo fica só em ASCII.</summary>
        private static string TextoPdf(string texto)
        {
            StringBuilder sb = new StringBuilder("(");
            foreach (char c in texto)
            {
                if (c == '(' || c == ')' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c >= 32 && c < 127)
                    sb.Append(c);
                else if (c >= 160 && c <= 255)
                    sb.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                else
                    sb.Append('?');
            }
            return sb.Append(')').ToString();
        }

        private static string Num(float valor)
        {
            return valor.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static void Escrever(Stream saida, string texto)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(texto);
            saida.Write(bytes, 0, bytes.Length);
        }

        #endregion

        #region Imagem

        /// <summary>A página (1 a TotalPaginas) desenhada num bitmap com a resolução dada.</summary>
        public static Bitmap DesenharPagina(PaginasRelatorio paginas, int pagina, ConfiguracaoPagina config, float dpi)
        {
            float fonte, entrelinha;
            Medidas(paginas, config, out fonte, out entrelinha);

            Bitmap imagem = new Bitmap((int)Math.Ceiling(config.Largura / 72f * dpi), (int)Math.Ceiling(config.Altura / 72f * dpi), PixelFormat.Format32bppArgb);
            imagem.SetResolution(dpi, dpi);

            // Pontos em pixels: 1 pt = dpi / 72 px.
            float escala = dpi / 72f;
            using (Graphics g = Graphics.FromImage(imagem))
            using (Font font = new Font(FontFamily.GenericMonospace, fonte * escala, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;

                List<string> linhas = paginas.TextoPagina(pagina);
                for (int i = 0; i < linhas.Count; i++)
                    g.DrawString(linhas[i], font, Brushes.Black, config.MargemEsquerda * escala, (config.MargemSuperior + entrelinha * i) * escala, StringFormat.GenericTypographic);

                g.DrawString(paginas.Rodape(pagina), font, Brushes.Black, config.MargemEsquerda * escala, (config.Altura - config.MargemInferior - entrelinha) * escala, StringFormat.GenericTypographic);
            }
            return imagem;
        }

        /// <summary>Extensão e tipo MIME do formato de imagem (OutputFormat do DeviceInfo; PNG sem ele).</summary>
        public static void FormatoImagem(string formato, out string extensao, out string mime)
        {
            // A missing OutputFormat gives PNG here, whereas the library's image renderer defaults
            // to TIFF.
            switch ((formato ?? "PNG").ToUpperInvariant())
            {
                case "PNG": extensao = "png"; mime = "image/png"; break;
                case "BMP": extensao = "bmp"; mime = "image/bmp"; break;
                case "JPEG": extensao = "jpg"; mime = "image/jpeg"; break;
                case "GIF": extensao = "gif"; mime = "image/gif"; break;
                case "TIFF": extensao = "tif"; mime = "image/tiff"; break;
                case "EMF": extensao = "emf"; mime = "image/emf"; break;
                default: throw new NotSupportedException("Formato de imagem não suportado: " + formato);
            }
        }

        public static void EscreverImagem(Stream saida, PaginasRelatorio paginas, int pagina, ConfiguracaoPagina config)
        {
            string extensao, mime;
            FormatoImagem(config.FormatoSaida, out extensao, out mime);

            if (extensao == "emf")
            {
                EscreverEmf(saida, paginas, pagina, config);
                return;
            }

            // Resolution is fixed at 96 dpi and only the one requested page is drawn, so TIFF
            // output holds a single page; the library takes DpiX and DpiY from the device info and
            // writes every page into one multi-page TIFF.
            using (Bitmap imagem = DesenharPagina(paginas, pagina, config, DPI_TELA))
            {
                switch (extensao)
                {
                    case "png": imagem.Save(saida, ImageFormat.Png); break;
                    case "bmp": imagem.Save(saida, ImageFormat.Bmp); break;
                    case "jpg": imagem.Save(saida, ImageFormat.Jpeg); break;
                    case "gif": imagem.Save(saida, ImageFormat.Gif); break;
                    case "tif": imagem.Save(saida, ImageFormat.Tiff); break;
                }
            }
        }

        /// <summary>
        /// Metarquivo EMF com o texto da página (as linhas de DesenharPagina) em contornos vetoriais, em unidades de
        /// 1/600 pol: cabeçalho, pincel preto, um caminho (MOVETOEX, LINETO e CLOSEFIGURE por contorno),
        /// FILLPATH e fim de arquivo. Só formas, sem texto nem bitmap: é o que o leitor de EMF do Mono (libgdiplus)
        /// desenha, e o que o Graphics de uma impressão recebe com Graphics.DrawImage.
        /// </summary>
        private static void EscreverEmf(Stream saida, PaginasRelatorio paginas, int pagina, ConfiguracaoPagina config)
        {
            const float DPI_EMF = 600f;
            const int EMR_HEADER = 1, EMR_EOF = 14, EMR_MOVETOEX = 27, EMR_SELECTOBJECT = 37, EMR_LINETO = 54;
            const int EMR_BEGINPATH = 59, EMR_ENDPATH = 60, EMR_CLOSEFIGURE = 61, EMR_FILLPATH = 62;
            const int TAM_CABECALHO = 88, PINCEL_PRETO = unchecked((int)0x80000004);

            float fonte, entrelinha;
            Medidas(paginas, config, out fonte, out entrelinha);
            float escala = DPI_EMF / 72f;
            int largura = (int)Math.Ceiling(config.Largura * escala), altura = (int)Math.Ceiling(config.Altura * escala);

            PointF[] pontos;
            byte[] tipos;
            using (GraphicsPath caminho = new GraphicsPath())
            {
                List<string> linhas = paginas.TextoPagina(pagina);
                linhas.Add(paginas.Rodape(pagina));
                for (int i = 0; i < linhas.Count; i++)
                {
                    // o rodapé (a última linha) fica no pé da página, como em DesenharPagina
                    float y = i < linhas.Count - 1 ? config.MargemSuperior + entrelinha * i : config.Altura - config.MargemInferior - entrelinha;
                    if (linhas[i].Length > 0)
                        caminho.AddString(linhas[i], FontFamily.GenericMonospace, (int)FontStyle.Regular, fonte * escala,
                            new PointF(config.MargemEsquerda * escala, y * escala), StringFormat.GenericTypographic);
                }
                caminho.Flatten();
                pontos = caminho.PointCount > 0 ? caminho.PathPoints : new PointF[0];
                tipos = caminho.PointCount > 0 ? caminho.PathTypes : new byte[0];
            }

            MemoryStream corpo = new MemoryStream();
            BinaryWriter w = new BinaryWriter(corpo);
            int registros = 2; // cabeçalho e fim de arquivo

            Inteiros(w, EMR_SELECTOBJECT, 12, PINCEL_PRETO);
            Inteiros(w, EMR_BEGINPATH, 8);
            registros += 2;
            for (int i = 0; i < pontos.Length; i++)
            {
                // tipo 0 começa um contorno; depois de Flatten os outros pontos são retas
                bool inicio = (tipos[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start;
                Inteiros(w, inicio ? EMR_MOVETOEX : EMR_LINETO, 16, (int)Math.Round(pontos[i].X), (int)Math.Round(pontos[i].Y));
                registros++;
                if (i == pontos.Length - 1 || (tipos[i + 1] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
                {
                    Inteiros(w, EMR_CLOSEFIGURE, 8);
                    registros++;
                }
            }
            Inteiros(w, EMR_ENDPATH, 8);
            Inteiros(w, EMR_FILLPATH, 24, 0, 0, largura - 1, altura - 1);
            registros += 2;
            // EMR_EOF sem paleta
            Inteiros(w, EMR_EOF, 20, 0, 16, 20);
            w.Flush();

            // EMR_HEADER: limites em unidades do arquivo, moldura em centésimos de mm, assinatura " EMF", versão,
            // tamanho, registros, objetos, descrição, paleta, dispositivo de referência em unidades e em mm
            BinaryWriter cabecalho = new BinaryWriter(saida);
            Inteiros(cabecalho, EMR_HEADER, TAM_CABECALHO, 0, 0, largura - 1, altura - 1,
                0, 0, (int)(largura * 2540 / DPI_EMF) - 1, (int)(altura * 2540 / DPI_EMF) - 1,
                0x464D4520, 0x10000, TAM_CABECALHO + (int)corpo.Length, registros);
            cabecalho.Write((short)1);
            cabecalho.Write((short)0);
            Inteiros(cabecalho, 0, 0, 0, largura, altura, (int)Math.Round(largura * 25.4f / DPI_EMF), (int)Math.Round(altura * 25.4f / DPI_EMF));
            cabecalho.Flush();
            corpo.WriteTo(saida);
        }

        private static void Inteiros(BinaryWriter w, params int[] valores)
        {
            foreach (int valor in valores)
                w.Write(valor);
        }

        #endregion
    }
}
