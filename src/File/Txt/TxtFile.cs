/*
 * Reads a text file decoded as ISO-8859-1 in three ways. ReadToEnd and Read open and close the
 * file on each call. ReadLine keeps one StreamReader open across calls. ReadPLine loads the whole
 * file once into a buffer and splits lines itself. Current exposes the last line read, and
 * Position tracks progress; Open resets Position to zero, so every opening read starts from the
 * top.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace De.Selmerex.Utility.File.Txt
{
    public class TxtFile
    {
        private string myFileString;
        private string myLine;
        private System.IO.FileInfo myFileInfo;
        private System.IO.StreamReader myFile;
        private char[] myBuffer;
        private long myPosition;
        private System.Text.StringBuilder myStringBuilder = new System.Text.StringBuilder();

        public TxtFile(string aFileString)
        {
            myFileString = aFileString;
            myFileInfo = new System.IO.FileInfo(myFileString);
        }

        public char[] ReadToEnd()
        {
            try
            {
                this.Open();
                // The array is sized from the byte count, which is one char per byte in this
                // encoding; the resize trims it to the number Read actually returned.
                char[] lText = new char[myFileInfo.Length];
                Array.Resize(ref lText, myFile.Read(lText, 0, (int)myFileInfo.Length));
                return lText;
            }
            catch (Exception lEx)
            {
                throw lEx;
            }
            finally
            {
                this.Close();
            }
        }

        public char[] Read(int aBytes)
        {
            try
            {
                this.Open();
                char[] lText = null;
                // Reads at most aBytes chars from the start of the file, since Open resets the
                // reader; afterwards Position equals the count returned.
                if (myFileInfo.Length < aBytes)
                {
                    lText = new char[myFileInfo.Length];
                    Array.Resize(ref lText, myFile.Read(lText, 0, (int)myFileInfo.Length));
                }
                else
                {
                    lText = new char[aBytes];
                    Array.Resize(ref lText, myFile.Read(lText, 0, aBytes));
                }
                myPosition += lText.Length;
                return lText;
            }
            catch (System.IO.IOException lEx)
            {
                throw lEx;
            }
            finally
            {
                this.Close();
            }
        }

        public bool ReadPLine()
        {
            // The buffer is loaded only on the first call; ClearPLineBuffer drops it so the next
            // call reloads the file.
            if (myBuffer == null)
            {
                try
                {
                    myBuffer = ReadToEnd();
                    myPosition = 0;
                }
                catch (Exception lEx)
                {
                    throw lEx;
                }
            }
            myStringBuilder.Remove(0, myStringBuilder.Length);
            while (myPosition < myBuffer.Length)
            {
                // Line-break chars end a line only after text has been collected, so runs of \r
                // and \n are skipped: "a\r\n\r\nb" yields "a", then "b".
                if(myBuffer[myPosition] != '\r' && myBuffer[myPosition] != '\n')
                {
                    myStringBuilder.Append(myBuffer[myPosition]);
                }
                else if (myStringBuilder.Length > 0)
                {
                    myPosition++;
                    break;
                }
                myPosition++;
            }
            myLine = myStringBuilder.ToString();
            // Returns false only when nothing was collected at the end of the buffer; a last line
            // without a break still returns true.
            if (myPosition + 1 >= myBuffer.Length && myStringBuilder.Length == 0) return false;
            return true;
        }

        public bool ReadLine()
        {
            try
            {
                if (myFile == null) this.Open();
                myLine = myFile.ReadLine();
                if (myLine == null)
                {
                    this.Close();
                    myPosition = myFileInfo.Length;
                    return false;
                }
                // The +2 counts a CR LF terminator for every line, so Position estimates a byte
                // offset; Counter caps it at the file length.
                myPosition += myLine.Length + 2;
                return true;
            }
            catch (System.IO.IOException lEx)
            {
                throw lEx;
            }
        }

        public long Position
        {
            get { return myPosition; }
            set { myPosition = value; }
        }

        public long Length
        {
            get
            {
                if (myBuffer != null) return myBuffer.Length;
                return myFileInfo.Length;
            }
        }

        public string Current
        {
            get { return myLine; }
        }

        public long Counter
        {
            get
            {
                if(myPosition >= myFileInfo.Length) return myFileInfo.Length;
                return myPosition;
            }
        }

        private void Open()
        {
            myFile = new System.IO.StreamReader(myFileString, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            myPosition = 0;
        }

        public void Close()
        {
            if (myFile != null)
            {
                myFile.Close();
                myFile = null;
            }
        }

        public void ClearPLineBuffer()
        {
            myBuffer = null;
            myStringBuilder.Remove(0, myStringBuilder.Length);
        }
    }
}
