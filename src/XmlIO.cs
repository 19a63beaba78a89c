/*
 * Writes any object to an XML file and reads it back with XmlSerializer. Neither method lets
 * exceptions escape: Import reports failure as null and Export as false, and each disposes its
 * stream in finally. Import must be given the type Export serialized, since Export uses the
 * object's runtime type.
 */
using System;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// XmlIO クラス
/// </summary>
public class XmlIO
{
    /// <summary>
    /// imort from xml
    /// </summary>
    /// <param name="filePath"></param>
    public static object Import(string filePath, Type t)
    {
        object recovered = null;

        FileStream fs = null;

        if (!File.Exists(filePath))
            return null;

        try
        {
            XmlSerializer serializer = new XmlSerializer(t);
            fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);

            //// シリアライズオブジェクトの逆シリアライズ
            recovered = serializer.Deserialize(fs);

            fs.Close();
        }
        catch (Exception)
        {
            // A missing file, malformed XML or a type mismatch all end as null, so callers cannot
            // tell them apart.
            recovered = null;
        }
        finally
        {
            if (fs != null)
                fs.Dispose();
        }

        return recovered;
    }

    /// <summary>
    /// export
    /// </summary>
    /// <param name="outPath"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool Export(string outPath, object data)
    {
        bool ret = false;

        FileStream fs = null;

        try
        {
            XmlSerializer serializer = new XmlSerializer(data.GetType());
            // FileMode.Create truncates an existing file, so a failed write can leave it partial.
            fs = new FileStream(outPath, FileMode.Create, FileAccess.Write);

            //// シリアライズオブジェクトの作成
            serializer.Serialize(fs, data);

            fs.Close();
            // Reached only after Serialize and Close both succeed; null data throws before this
            // and yields false.
            ret = true;
        }
        catch (Exception)
        {
        }
        finally
        {
            if (fs != null)
                fs.Dispose();
        }

        return ret;
    }
}
