using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace De.Selmerex.Utility.File
{
    public class SerializableFile
    {
        public SerializableFile()
        { }
        public void Save(string aFileName, Object aObject)
        {
            Stream stream = null;
            try
            {
	            stream = System.IO.File.OpenWrite(aFileName);
	            BinaryFormatter bformatter = new BinaryFormatter();
	            bformatter.Serialize(stream, aObject);
            }
            catch(Exception ex)
            {
	            throw ex;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }
        public Object Open(string aFileName)
        {
            Stream stream = null;
            Object result = null;
            try
            {
                stream = System.IO.File.Open(aFileName, FileMode.Open);
                BinaryFormatter bformatter = new BinaryFormatter();
                result = bformatter.Deserialize(stream);
            }
            catch(Exception ex)
            {
	            throw ex;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        
            return result;
        }
    }
}
