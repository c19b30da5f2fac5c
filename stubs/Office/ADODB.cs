// Stand-in for ADODB.Stream (Microsoft ActiveX Data Objects): only the members Html2DocxHelper calls,
// on the stream CDO.Message.GetStream returns. It holds the bytes it was given in memory.
using System.IO;

namespace ADODB
{
    public enum SaveOptionsEnum
    {
        adSaveCreateOverWrite = 2
    }

    public class Stream
    {
        private byte[] _bytes;

        internal Stream(byte[] bytes)
        {
            _bytes = bytes;
        }

        /// <summary>Writes the stream's bytes to the file, replacing any file there.</summary>
        public void SaveToFile(string FileName, SaveOptionsEnum Options)
        {
            File.WriteAllBytes(FileName, _bytes);
        }

        public void Close()
        {
            _bytes = null;
        }
    }
}
