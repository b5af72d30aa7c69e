/*
 * Renders characters with a Windows Forms font into one-bit-per-pixel bitmaps and writes them to a
 * binary font file. MakeFont picks one of three builders from the byte width and table flag. Each
 * builder writes a 32-byte header from MakeFontHead and, in table mode, a zero-filled
 * 6-byte-per-character offset table. It then appends every glyph that GenerateFontData packs into
 * a shared _CharAttr passed by ref, and in table mode seeks back to fill the offset table.
 * Progress goes to Globol.n_progress, and a file that cannot be created makes the builder return
 * false.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NewDiagTool
{
    /// <summary>
    /// Holds no state of its own between builds beyond asiaDecoder; every call to MakeFont opens,
    /// writes and closes its own file.
    /// </summary>
    class FontMaker
    {
        /// <summary>
        /// Per-character working state passed by ref to GenerateFontData. The builder fills the
        /// font settings, pData and a fresh pBuffer; GenerateFontData writes back RealWidth,
        /// RealHeight and the packed bitmap.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct _CharAttr
        {
            public Parser._FontPitch FontPitch;
            public int FontWidth;
            public int FontHeight;
            public int RealWidth;
            public int RealHeight;
            public int PitchTuning;
            public Byte[] pData;     //一個單字的ByteCode begin from high byte
            public Byte[] pBuffer;   //屬於一個單字的buffer
            public Font font;        //單字型的格式
            public Graphics graphics;
            public int codePage;     //current codepage
        }

        /// <summary>
        /// Set by MakeFont to the decoder of the font being built.
        /// </summary>
        private Parser._AsiaDecoder asiaDecoder;

        /// <summary>
        /// Fills the 32-byte header: 'B' marker, four one-byte flags, little-endian 16-bit height,
        /// width, start and end codes, a decoder letter, total count and italic width. Byte 14 and
        /// bytes 19 onward are not written and stay as the caller's array left them (zero for the
        /// fresh arrays the builders pass).
        /// </summary>
        private void MakeFontHead(Parser._FontAttr pFontAttr, ref Byte[] pHead)
        {
            pHead[0] = Convert.ToByte('B');
            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH)
            {
                pHead[1] = 0X00;
            }
            else
            {
                pHead[1] = 0X01;
            }

            if (pFontAttr.FontByte == Parser._FontByte.SINGLE_BYTE)
            {
                pHead[2] = 0X00;
            }
            else
            {
                pHead[2] = 0x01;
            }

            // MakeSingleFont forces UseTable on for variable pitch before calling here, so this
            // flag then reads 1 even if the caller asked for no table.
            if (pFontAttr.UseTable)
            {
                pHead[3] = 0x01;
            }
            else
            {
                pHead[3] = 0x00;
            }

            if (pFontAttr.ItalicWidth > 0)
            {
                pHead[4] = 0x01;
            }
            else
            {
                pHead[4] = 0x00;
            }

            // Each 16-bit value is split low byte first; FontHeight 300 gives 300 % 256 = 0x2C,
            // then 300 / 256 = 0x01. Convert.ToByte throws for a value of 65536 or more, or for a
            // negative one.
            pHead[5] = Convert.ToByte(pFontAttr.FontHeight % 256);
            pHead[6] = Convert.ToByte(pFontAttr.FontHeight / 256);
            pHead[7] = Convert.ToByte(pFontAttr.FontWidth % 256);
            pHead[8] = Convert.ToByte(pFontAttr.FontWidth / 256);
            pHead[9] = Convert.ToByte(pFontAttr.StartChar % 256);
            pHead[10] = Convert.ToByte(pFontAttr.StartChar / 256);
            pHead[11] = Convert.ToByte(pFontAttr.EndChar % 256);
            pHead[12] = Convert.ToByte(pFontAttr.EndChar / 256);
            // Any decoder other than the four listed leaves byte 13 as 0.
            switch (pFontAttr.AsiaDecode)
            {
                case Parser._AsiaDecoder.TC_FONT:
                    pHead[13] = Convert.ToByte('T');
                    break;
                case Parser._AsiaDecoder.SC_FONT:
                    pHead[13] = Convert.ToByte('G');
                    break;
                case Parser._AsiaDecoder.KR_FONT:
                    pHead[13] = Convert.ToByte('K');
                    break;
                case Parser._AsiaDecoder.JP_FONT:
                    pHead[13] = Convert.ToByte('J');
                    break;
                default:
                    pHead[13] = 0;
                    break;
            }

            pHead[15] = Convert.ToByte(pFontAttr.TotalChar % 256);
            pHead[16] = Convert.ToByte(pFontAttr.TotalChar / 256);
            pHead[17] = Convert.ToByte(pFontAttr.ItalicWidth % 256);
            pHead[18] = Convert.ToByte(pFontAttr.ItalicWidth / 256);
        }

        /// <summary>
        /// Draws one character centred in a white bitmap, then turns every non-white pixel into a
        /// set bit. Bits are packed row by row, most significant bit first, with each row padded to
        /// whole bytes. Returns the byte count, which the caller uses to trim pBuffer and to
        /// advance file offsets.
        /// </summary>
        private Int32 GenerateFontData(ref _CharAttr pCharData, Int32 charIndex = 0)
        {
            Int32 xPos = -1;
            Int32 yPos = -1;
            Int32 RealWidth = -1;
            Int32 RealHeight = -1;
            string pString = string.Empty;
            Int32 row;
            Int32 col;
            Int32 index = 0;
            Int32 pixelBits=0;

            // charIndex is the caller's loop position, not the character byte. With code page 864
            // support on, these three positions draw a fixed UTF-16 code unit instead of decoding
            // the byte. In non-table mode the position is the byte minus StartChar.
            if (Globol._codepage_864_support && pCharData.codePage == 864 && charIndex == 135)
            {
                pString = Encoding.Unicode.GetString(new Byte[] { 0xFC, 0xFE });
            }
            else if (Globol._codepage_864_support && pCharData.codePage == 864 && charIndex == 222)
            {
                pString = Encoding.Unicode.GetString(new Byte[] { 0x94, 0xFE });
            }
            else if (Globol._codepage_864_support && pCharData.codePage == 864 && charIndex == 160)
            {
                pString = Encoding.Unicode.GetString(new Byte[] { 0xA5, 0xFE });
            }
            else
            {
                // pData holds one byte for single-byte glyphs and lead plus trail byte for
                // double-byte glyphs; the code page turns these into the string that is drawn.
                pString = Encoding.GetEncoding(pCharData.codePage).GetString(pCharData.pData);
            }

            SizeF imgSize = Parser.get_word_size(pString, pCharData.font);
            // Convert.ToInt32 rounds the measured float size to the nearest integer, with halves
            // going to the even number.
            RealWidth = Convert.ToInt32(imgSize.Width);
            RealHeight = Convert.ToInt32(imgSize.Height);


            // Only fixed-pitch glyphs narrower than the cell are centred; FontWidth 16 and
            // measured width 10 give xPos (16 - 10) / 2 = 3.
            if (pCharData.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH && RealWidth < pCharData.FontWidth)
            {
                xPos = (pCharData.FontWidth - RealWidth) / 2;
            }
            else
            {
                xPos = 0;
            }

            // Vertical centring applies to both pitches; FontHeight 24 and height 20 give yPos 2.
            // A taller glyph starts at 0 and is clipped at FontHeight.
            if (RealHeight < pCharData.FontHeight)
            {
                yPos = (pCharData.FontHeight - RealHeight) / 2;
            }
            else
            {
                yPos = 0;
            }

            if (pCharData.FontPitch == Parser._FontPitch.FONT_FIXED_PITCH)
            {
                RealWidth = pCharData.FontWidth;
            }
            else
            {
                // xPos is always 0 on this branch, because only fixed pitch sets it, so a
                // variable-pitch glyph keeps its measured width.
                RealWidth = xPos * 2 + RealWidth;
            }

            RealHeight = pCharData.FontHeight;

            Bitmap charImage = null;
            // PitchTuning is added after centring, so a negative value narrows the cell from the
            // right; fixed width 16 with tuning -2 gives 14. Widths below zero are clamped to 0.
            RealWidth += pCharData.PitchTuning;
            if (RealWidth < 0)
            {
                RealWidth = 0;
            }

            // With width 0 no bitmap is made; the pixel loops then read nothing, no remainder byte
            // is written, and the result is 0.
            if (RealWidth > 0)
            {
                charImage = new Bitmap(RealWidth, RealHeight);
                Graphics imageGraphics = Graphics.FromImage(charImage);
                Point point = new Point(xPos, yPos);
                // The white fill matters: any pixel not exactly white, including grey anti-aliased
                // edges, is counted as ink below.
                imageGraphics.FillRectangle(Brushes.White, 0, 0, RealWidth, RealHeight);
                TextRenderer.DrawText(imageGraphics, pString, pCharData.font, point, Color.Black, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                imageGraphics.Dispose();
            }

            // pBuffer must hold at least ((RealWidth + 7) / 8) * FontHeight bytes, or the writes
            // into it throw IndexOutOfRangeException.
            for (row = 0; row < RealHeight; ++row)
            {
                pixelBits = 0;
                for (col = 0; col < RealWidth; ++col)
                {
                    pixelBits <<= 1;

                    Color pcColor = charImage.GetPixel(col, row);    //取得指定座標點的顏色
                    Int32 iPixelArrayValue = pcColor.ToArgb();
                    if (!iPixelArrayValue.Equals(Color.White.ToArgb()))
                    {
                        //點擊為1
                        pixelBits |= 0x01;
                    }

                    // A byte is stored after every eighth column; columns 0 to 7 fill the first
                    // byte of the row.
                    if ((col % 8) == 7)
                    {
                        pCharData.pBuffer[index] = Convert.ToByte(pixelBits);
                        ++index;
                        pixelBits = 0;
                    }
                }
                // After the inner loop col equals RealWidth. For width 10, columns 8 and 9 sit in
                // the low two bits and are shifted left by 6 into the top bits, so the row takes 2
                // bytes.
                if ((col % 8) != 0) //Remain pixel
                {
                    pixelBits <<= 8 - (col % 8);
                    pCharData.pBuffer[index] = Convert.ToByte(pixelBits);
                    ++index;
                }
            }

            if (charImage != null)
            {
                charImage.Dispose();
            }

            // Written back so variable-pitch builders can record each glyph's width in the file.
            pCharData.RealWidth = RealWidth;
            pCharData.RealHeight = RealHeight;

            // Matches the packing above; width 10 and height 24 give (17 / 8) * 24 = 48 bytes.
            return ((RealWidth + 7) / 8) * RealHeight;
        }

        /// <summary>
        /// Builds a font with one byte per character from a start-to-end range or from EncodeTable.
        /// Glyph i is drawn from code pTable[i], and in table mode its file offset goes into entry
        /// i of the offset table.
        /// </summary>
        private Boolean MakeSingleFont(ref Parser._FontAttr pFontAttr)
        {
            Int32 iTotalChar;
            Int32 i;
            Int32 FontOffset;
            Int32 CharSize = 0;
            Int16 RealWidth;
            // 257 bytes cover every code from 0x00 to 0xFF for range mode.
            Byte[] SelectTable = new Byte[257];
            Byte[] pTable;
            Byte[] Head = new Byte[0x20];
            Byte[] MakeTable;
            _CharAttr CharData;
            CharData = new _CharAttr();

            if (!pFontAttr.UseTable)
            {
                // Range mode must stay within one byte; table mode skips this check and uses
                // EncodeTable as given.
                if (pFontAttr.StartChar < 0x00 || pFontAttr.EndChar > 0xFF)
                {
                    return false;
                }
            }

            // Rejects a reversed range in both modes, although table mode does not use StartChar
            // or EndChar to choose glyphs.
            if (pFontAttr.EndChar < pFontAttr.StartChar)
            {
                return false;
            }

            FileStream fs;

            if (!pFontAttr.UseTable)
            {
                // Start 0x20 and end 0x7E give 95 characters, codes 0x20 through 0x7E in order.
                iTotalChar = pFontAttr.EndChar - pFontAttr.StartChar + 1;
                for (i = 0; i < iTotalChar; ++i)
                {
                    SelectTable[i] = Convert.ToByte(pFontAttr.StartChar + i);
                }
                pTable = SelectTable;
            }
            else
            {
                pTable = pFontAttr.EncodeTable;
                // TableLength entries are read from EncodeTable, one code byte each.
                iTotalChar = pFontAttr.TableLength;
            }

            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
            {
                // Variable pitch always gets an offset table here; the change is seen by the
                // caller through ref.
                pFontAttr.UseTable = true;
            }

            pFontAttr.TotalChar = iTotalChar;
            MakeFontHead(pFontAttr, ref Head);

            // Only creating the file and writing the header are guarded; later write errors
            // propagate out of the method.
            try
            {
                fs = new FileStream(pFontAttr.FontName, FileMode.Create);
                fs.Write(Head, 0, Head.Length);
            }
            catch
            {
                return false;
            }

            //Make font table
            MakeTable = new Byte[iTotalChar * 6];
            // The zero-filled table reserves space right after the header and is overwritten once
            // all offsets are known.
            if (pFontAttr.UseTable)
            {
                fs.Write(MakeTable, 0, MakeTable.Length);
            }

            CharData.FontPitch = pFontAttr.FontPitch;
            CharData.FontWidth = pFontAttr.FontWidth;
            CharData.FontHeight = pFontAttr.FontHeight;
            // One reusable byte array; each pass overwrites its single element.
            CharData.pData = new Byte[1];
            CharData.font = pFontAttr.font;
            CharData.graphics = pFontAttr.graphics;
            CharData.PitchTuning = pFontAttr.PitchTuning;
            CharData.codePage = pFontAttr.codePage;
            // The first glyph starts after the header and table; 95 characters give 32 + 570 =
            // 602. Offsets are still tracked when no table is written.
            FontOffset = 32 + iTotalChar * 6;
            for (i = 0; i < iTotalChar; ++i)
            {
                CharData.pData[0] = pTable[i];
                // A fresh 65536-byte buffer per glyph, later trimmed to the bytes actually used.
                CharData.pBuffer = new Byte[65536];

                // The loop position is passed so the code page 864 substitutions match positions
                // in this sequence.
                CharSize = GenerateFontData(ref CharData, i);

                if (pFontAttr.UseTable)
                {
                    // Each table entry is the code byte, a zero second byte, and a 32-bit
                    // little-endian offset in bytes 2 to 5.
                    MakeTable[i * 6] = pTable[i];
                    MakeTable[i * 6 + 1] = 0;
                    MakeTable[i * 6 + 2] = Convert.ToByte(FontOffset & 0x00FF);
                    MakeTable[i * 6 + 3] = Convert.ToByte((FontOffset & 0xFF00) >> 8);
                    MakeTable[i * 6 + 4] = Convert.ToByte((FontOffset & 0xFF0000) >> 16);
                    MakeTable[i * 6 + 5] = Convert.ToByte((FontOffset >> 24) & 0xFF);
                }

                // A variable-pitch glyph is preceded by its width as a 16-bit value in machine
                // byte order, and the offset counts those 2 bytes. A 48-byte glyph advances the
                // offset by 50. Convert.ToInt16 throws for widths above 32767.
                if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                {
                    RealWidth = Convert.ToInt16(CharData.RealWidth);
                    Byte[] Width = BitConverter.GetBytes(RealWidth);
                    fs.Write(Width, 0, Width.Length);
                    FontOffset += CharSize + 2;
                }
                else
                {
                    FontOffset += CharSize;
                }

                // Trimming keeps only the bytes GenerateFontData filled, so the file holds no
                // padding between glyphs.
                Array.Resize(ref CharData.pBuffer, CharSize);
                fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                // Progress stays below 99 here; glyph 94 of 95 reports 94 * 99 / 95 = 97.
                Globol.n_progress = (i * 99) / iTotalChar;
            }

            if (pFontAttr.UseTable)
            {
                // Rewrites the placeholder at 0x20 now that every offset is known.
                fs.Seek(0x20, SeekOrigin.Begin);
                fs.Write(MakeTable, 0, iTotalChar * 6);
            }

            fs.Close();

            return true;
        }

        /// <summary>
        /// Builds a fixed-pitch double-byte font with no offset table. Glyphs follow the header in
        /// a fixed order: the single-byte range at half the cell width, then every lead and trail
        /// pair of the chosen decoder at full width. Variable pitch is refused. The header's total
        /// count is whatever the caller left in pFontAttr.TotalChar.
        /// </summary>
        private Boolean MakeAsiaFont(ref Parser._FontAttr pFontAttr)
        {
            Byte[] Head = new Byte[0x20];
            _CharAttr CharData;
            CharData = new _CharAttr();
            Int32 CharSize = 0;
            Int32 i, j;

            if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
            {
                return false;
            }

            MakeFontHead(pFontAttr, ref Head);

            FileStream fs;
            try
            {
                fs = new FileStream(pFontAttr.FontName, FileMode.Create);
                fs.Write(Head, 0, Head.Length);
            }
            catch
            {
                return false;
            }

            CharData.FontPitch = pFontAttr.FontPitch;
            CharData.FontWidth = pFontAttr.FontWidth;
            CharData.FontHeight = pFontAttr.FontHeight;
            CharData.font = pFontAttr.font;
            CharData.graphics = pFontAttr.graphics;
            CharData.PitchTuning = pFontAttr.PitchTuning;
            CharData.codePage = pFontAttr.codePage;
            // A decoder value outside the four cases writes only the header and still returns
            // true.
            switch (pFontAttr.AsiaDecode)
            {
                case Parser._AsiaDecoder.TC_FONT:
                    // Single-byte characters get half the double-byte cell width; FontWidth 24
                    // gives 12.
                    CharData.FontWidth = pFontAttr.FontWidth / 2;
                    // Codes 0x20 to 0x7F, 96 glyphs.
                    for (i = 0x20; i <= 0x7F; ++i)
                    {
                        CharData.pData = new Byte[1];
                        CharData.pData[0] = Convert.ToByte(i);
                        CharData.pBuffer = new Byte[65536];

                        CharSize = GenerateFontData(ref CharData, 0);

                        Array.Resize(ref CharData.pBuffer, CharSize);
                        fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                    }

                    CharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0xA1 to 0xFE, 94 leads, each with trails 0x40 to 0x7E and 0xA1 to
                    // 0xFE, which is 63 + 94 = 157 glyphs.
                    for (i = 0xA1; i <= 0xFE; ++i)
                    {
                        for (j = 0x40; j <= 0xFE; ++j)
                        {
                            // Jumping from 0x7F to 0xA1 skips trails 0x7F to 0xA0 without drawing
                            // them.
                            if (j == 0x7F)
                            {
                                j = 0xA1;
                            }
                            CharData.pData = new Byte[2];
                            CharData.pData[0] = Convert.ToByte(i);
                            CharData.pData[1] = Convert.ToByte(j);
                            CharData.pBuffer = new Byte[65536];

                            CharSize = GenerateFontData(ref CharData, 0);

                            Array.Resize(ref CharData.pBuffer, CharSize);
                            fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                        }
                        // The divisor is the last lead's distance from 0xA1, so lead 0xFE reports
                        // (93 * 99) / 93 = 99.
                        Globol.n_progress = ((i - 0xA1) * 99) / 93;
                    }
                    break;
                case Parser._AsiaDecoder.SC_FONT:
                    CharData.FontWidth = pFontAttr.FontWidth / 2;
                    for (i = 0x20; i <= 0x7F; ++i)
                    {
                        CharData.pData = new Byte[1];
                        CharData.pData[0] = Convert.ToByte(i);
                        CharData.pBuffer = new Byte[65536];

                        CharSize = GenerateFontData(ref CharData, 0);

                        Array.Resize(ref CharData.pBuffer, CharSize);
                        fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                    }

                    CharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0x81 to 0xFE, 126 leads, each with every trail from 0x40 to 0xFE
                    // including 0x7F, which is 191 glyphs.
                    for (i = 0x81; i <= 0xFE; ++i)
                    {
                        for (j = 0x40; j <= 0xFE; ++j)
                        {
                            CharData.pData = new Byte[2];
                            CharData.pData[0] = Convert.ToByte(i);
                            CharData.pData[1] = Convert.ToByte(j);
                            CharData.pBuffer = new Byte[65536];

                            CharSize = GenerateFontData(ref CharData, 0);

                            Array.Resize(ref CharData.pBuffer, CharSize);
                            fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                        }
                        // Lead 0xFE is 125 past 0x81, so the last lead reports 99.
                        Globol.n_progress = ((i - 0x81) * 99) / 125;
                    }
                    break;
                case Parser._AsiaDecoder.KR_FONT:
                    CharData.FontWidth = pFontAttr.FontWidth / 2;
                    for (i = 0x20; i <= 0x7F; ++i)
                    {
                        CharData.pData = new Byte[1];
                        CharData.pData[0] = Convert.ToByte(i);
                        CharData.pBuffer = new Byte[65536];

                        CharSize = GenerateFontData(ref CharData, 0);

                        Array.Resize(ref CharData.pBuffer, CharSize);
                        fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                    }

                    CharData.FontWidth = pFontAttr.FontWidth;
                    // Lead bytes 0xA1 to 0xFE, each with trails 0xA0 to 0xFE, which is 95 glyphs
                    // per lead.
                    for (i = 0xA1; i <= 0xFE; ++i)
                    {
                        for (j = 0xA0; j <= 0xFE; ++j)
                        {
                            CharData.pData = new Byte[2];
                            CharData.pData[0] = Convert.ToByte(i);
                            CharData.pData[1] = Convert.ToByte(j);
                            CharData.pBuffer = new Byte[65536];

                            CharSize = GenerateFontData(ref CharData, 0);

                            Array.Resize(ref CharData.pBuffer, CharSize);
                            fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                        }
                        Globol.n_progress = ((i - 0xA1) * 99) / 93;
                    }
                    break;
                case Parser._AsiaDecoder.JP_FONT:
                    CharData.FontWidth = pFontAttr.FontWidth / 2;
                    // Codes 0x20 to 0x7F and then 0xA0 to 0xDF, 96 + 64 = 160 single-byte glyphs.
                    for (i = 0x20; i <= 0xDF; ++i)
                    {
                        // Reaching 0x80 jumps to 0xA0, so codes 0x80 to 0x9F are not drawn.
                        if (i == 0x80)
                        {
                            i = 0xA0;
                        }
                        CharData.pData = new Byte[1];
                        CharData.pData[0] = Convert.ToByte(i);
                        CharData.pBuffer = new Byte[65536];

                        CharSize = GenerateFontData(ref CharData, 0);

                        Array.Resize(ref CharData.pBuffer, CharSize);
                        fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                    }

                    CharData.FontWidth = pFontAttr.FontWidth;    //雙位元組英是多出來的 due to 全型
                    // Lead bytes 0x81 to 0x9F and 0xE0 to 0xFC, 31 + 29 = 60 leads, each with
                    // trails 0x40 to 0xFC, which is 189 glyphs.
                    for (i = 0x81; i <= 0xFC; ++i)
                    {
                        // Lead 0xA0 jumps to 0xE0, skipping leads 0xA0 to 0xDF.
                        if (i == 0xA0)
                        {
                            i = 0xE0;
                        }
                        for (j = 0x40; j <= 0xFC; ++j)
                        {
                            CharData.pData = new Byte[2];
                            CharData.pData[0] = Convert.ToByte(i);
                            CharData.pData[1] = Convert.ToByte(j);
                            CharData.pBuffer = new Byte[65536];

                            CharSize = GenerateFontData(ref CharData, 0);

                            Array.Resize(ref CharData.pBuffer, CharSize);
                            fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                        }
                        // Lead 0xFC is 123 past 0x81, so the last lead reports 99.
                        Globol.n_progress = ((i - 0x81) * 99) / 123;
                    }
                    break;

            }

            fs.Close();

            return true;
        }

        /// <summary>
        /// Builds a double-byte font from EncodeTable, whose entry i is the byte pair at indexes 2i
        /// and 2i + 1. The layout matches MakeSingleFont's table mode, but each offset-table entry
        /// holds both code bytes.
        /// </summary>
        private Boolean MakeDoubleTableFont(ref Parser._FontAttr pFontAttr)
        {
            Int32 iTotalChar;
            Int32 i;
            Int32 FontOffset;
            Int32 CharSize;
            Byte[] MakeTable;
            Byte[] Head = new Byte[0x20];
            _CharAttr CharData;
            CharData = new _CharAttr();

            // TableLength counts characters, so EncodeTable must hold at least twice that many
            // bytes.
            iTotalChar = pFontAttr.TableLength;
            pFontAttr.TotalChar = iTotalChar;
            MakeTable = new Byte[iTotalChar * 6];
            MakeFontHead(pFontAttr, ref Head);

            FileStream fs;
            try
            {
                fs = new FileStream(pFontAttr.FontName, FileMode.Create);
                fs.Write(Head, 0, Head.Length);
            }
            catch
            {
                return false;
            }

            // MakeFont calls this only with UseTable set, so from there the placeholder table is
            // always written.
            if (pFontAttr.UseTable)
            {
                fs.Write(MakeTable, 0, MakeTable.Length);
            }

            CharData.FontPitch = pFontAttr.FontPitch;
            CharData.FontWidth = pFontAttr.FontWidth;
            CharData.FontHeight = pFontAttr.FontHeight;
            CharData.font = pFontAttr.font;
            CharData.graphics = pFontAttr.graphics;
            CharData.PitchTuning = pFontAttr.PitchTuning;
            CharData.codePage = pFontAttr.codePage;
            // Offsets start after the header and the 6-byte entries, as in MakeSingleFont.
            FontOffset = 32 + iTotalChar * 6;
            for (i = 0; i < iTotalChar; ++i)
            {
                CharData.pData = new Byte[2];
                // Lead byte first, then trail byte, in the order the code page decodes them.
                CharData.pData[0] = pFontAttr.EncodeTable[i * 2];
                CharData.pData[1] = pFontAttr.EncodeTable[i * 2 + 1];
                CharData.pBuffer = new Byte[65536];

                // charIndex is 0 here, so the code page 864 substitutions never apply to double-byte
                // glyphs.
                CharSize = GenerateFontData(ref CharData, 0);

                Array.Resize(ref CharData.pBuffer, CharSize);
                if (pFontAttr.UseTable)
                {
                    // The entry keeps both code bytes, followed by the 32-bit little-endian offset
                    // in bytes 2 to 5.
                    MakeTable[i * 6] = pFontAttr.EncodeTable[i * 2];
                    MakeTable[i * 6 + 1] = pFontAttr.EncodeTable[i * 2 + 1];
                    MakeTable[i * 6 + 2] = Convert.ToByte(FontOffset & 0x00FF);
                    MakeTable[i * 6 + 3] = Convert.ToByte((FontOffset & 0xFF00) >> 8);
                    MakeTable[i * 6 + 4] = Convert.ToByte((FontOffset & 0xFF0000) >> 16);
                    MakeTable[i * 6 + 5] = Convert.ToByte((FontOffset >> 24) & 0xFF);
                }

                // Variable pitch prefixes the glyph with its 16-bit width and counts those 2 bytes
                // in the next offset.
                if (pFontAttr.FontPitch == Parser._FontPitch.FONT_VARIABLE_PITCH)
                {
                    Int16 RealWidth = Convert.ToInt16(CharData.RealWidth);
                    Byte[] Width = BitConverter.GetBytes(RealWidth);
                    fs.Write(Width, 0, Width.Length);
                    FontOffset += CharSize + 2;
                }
                else
                {
                    FontOffset += CharSize;
                }

                // Writes the bitmap trimmed to CharSize, after any width prefix.
                fs.Write(CharData.pBuffer, 0, CharData.pBuffer.Length);
                Globol.n_progress = (i * 99) / iTotalChar;
            }

            if (pFontAttr.UseTable)
            {
                // Replaces the zero placeholder with the finished offsets.
                fs.Seek(0x20, SeekOrigin.Begin);
                fs.Write(MakeTable, 0, iTotalChar * 6);
            }

            fs.Close();
            return true;
        }

        /// <summary>
        /// Chooses a builder from FontByte and UseTable and returns its result. A FontByte value
        /// other than single or double byte builds nothing and returns false.
        /// </summary>
        public Boolean MakeFont(ref Parser._FontAttr pFontAttr)
        {
            Boolean Iscomplete = false;
            // Recorded before dispatch, whichever builder runs.
            this.asiaDecoder = pFontAttr.AsiaDecode;
            if (pFontAttr.FontByte == Parser._FontByte.SINGLE_BYTE)
            {
                Iscomplete = MakeSingleFont(ref pFontAttr);
            }
            else if (pFontAttr.FontByte == Parser._FontByte.DOUBLE_BYTE && !pFontAttr.UseTable)
            {
                Iscomplete = MakeAsiaFont(ref pFontAttr);
            }
            else if (pFontAttr.FontByte == Parser._FontByte.DOUBLE_BYTE && pFontAttr.UseTable)
            {
                Iscomplete = MakeDoubleTableFont(ref pFontAttr);
            }

            return Iscomplete;
        }
    }
}
