/*
 * Writes any object graph to a file with BinaryFormatter and reads it back. Save creates the file
 * or overwrites an existing one. Open deserializes through a nested binder that resolves each type
 * name in the stream and rejects any type outside an allowed set. Both methods close the stream in
 * finally, even when serialization fails, and pass exceptions on to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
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
	            stream = System.IO.File.Create(aFileName);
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
                // FileMode.Open throws if the file does not exist instead of creating it.
                stream = System.IO.File.Open(aFileName, FileMode.Open);
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Binder = new LibraryBinder();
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

        /// <summary>
        /// Lets Open read only this library's types and the plain framework types they hold, so a
        /// file cannot make the formatter create any other type.
        /// </summary>
        private class LibraryBinder : SerializationBinder
        {
            public override Type BindToType(string aAssemblyName, string aTypeName)
            {
                // Passing true makes an unresolvable name throw instead of returning null, so
                // IsAllowed never receives null.
                Type cType = Type.GetType(aTypeName + ", " + aAssemblyName, true);
                if (!IsAllowed(cType))
                    throw new SerializationException("Type not allowed: " + aTypeName);
                return cType;
            }

            /// <summary>
            /// An array is judged by its element type, and a generic type by each of its arguments
            /// plus its open definition. For example, List&lt;int&gt; passes because int is
            /// primitive and List&lt;&gt; is listed, and int[][] passes after two array steps.
            /// Dictionary&lt;string,int&gt; fails on its definition, and decimal and DateTime fail
            /// because they are not primitive.
            /// </summary>
            private static bool IsAllowed(Type aType)
            {
                if (aType.IsArray)
                    return IsAllowed(aType.GetElementType());
                if (aType.IsGenericType)
                {
                    foreach (Type cArgument in aType.GetGenericArguments())
                        if (!IsAllowed(cArgument))
                            return false;
                    aType = aType.GetGenericTypeDefinition();
                }
                return aType.Assembly == typeof(SerializableFile).Assembly || aType.IsPrimitive || aType == typeof(string)
                    || aType == typeof(ArrayList) || aType == typeof(List<>) || aType == typeof(Nullable<>);
            }
        }
    }
}
