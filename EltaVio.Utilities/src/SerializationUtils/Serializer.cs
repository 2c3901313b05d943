using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace EltaVio.Utilities.SerializationUtils
{
  public static class Serializer
  {
    /// <summary>
    /// Writes the object as XML, replacing the file.
    /// </summary>
    public static void SerializeXml( Object oSerializationObject, string fullPath )
    {
      var serializer = new XmlSerializer( oSerializationObject.GetType() );
      using( var writer = new StreamWriter( fullPath, false ) )
      {
        serializer.Serialize( writer, oSerializationObject );
      }
    }

    /// <summary>
    /// Reads an object of the given type from an XML file. With catchExceptions a failed read gives
    /// null; with useCanDeserializeToCheck a file whose root is not that type gives null unread.
    /// </summary>
    public static Object DeserializeXml( Type oSerializationClass, string fullPath, bool catchExceptions,
      bool useCanDeserializeToCheck )
    {
      try
      {
        var serializer = new XmlSerializer( oSerializationClass );
        using( var reader = XmlReader.Create( fullPath ) )
        {
          if( useCanDeserializeToCheck && ! serializer.CanDeserialize( reader ) )
          {
            return null;
          }

          return serializer.Deserialize( reader );
        }
      }
      catch( Exception ) when( catchExceptions )
      {
        return null;
      }
    }
  }
}
