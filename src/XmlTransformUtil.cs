/*
 * Command-line tool that applies an XSL stylesheet to an XML file and writes the result to a third
 * path. Main calls Transform only when given exactly three arguments, in the order XML, XSL,
 * output.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

public class XmlTransformUtil
{
    public static void Main(string[] args)
    {
        // With any other argument count, only the usage line is printed and the exit code stays 0.
        if (args.Length == 3)
        {
            Transform(args[0], args[1], args[2]);
        } else
        {
            PrintUsage();
        }
    }

    public static void Transform(string sXmlPath, string sXslPath, string sHtmlPath)
    {
        try
        {
            XPathDocument doc = new XPathDocument(sXmlPath);
            XslTransform xslt = new XslTransform();
            xslt.Load(sXslPath);
            using XmlTextWriter htmlWriter = new XmlTextWriter(sHtmlPath, null);
            // The null argument list passes no stylesheet parameters.
            xslt.Transform(doc, null, htmlWriter);
            htmlWriter.Close();
        }
        catch (Exception e)
        {
            // The catch covers every failure; the process ends normally with exit code 1.
            Console.WriteLine("Error: {0}", e.ToString());
            Environment.ExitCode = 1;
        }
    }

    public static void PrintUsage()
    {
        Console.WriteLine("Uso: ParserXSL <fichero xml> <fichero xsl> <fichero transformado>");
    }
}
