/*
 * Describes an XML file source to the provider framework: its display name, the *.xml extension
 * pattern, that it is file-based, and a SourceInfo text made of m_FileName alone.
 */
using System;

namespace LANRERIA.DataExtractor.DataProviders
{
   public class XMLDataProvider : BaseDataProvider
   {
      public const string ProviderID = "XMLProvider";
      /// <summary>
      /// The path that SourceInfo reports; it starts empty until assigned.
      /// </summary>
      private string m_FileName = string.Empty;

      public XMLDataProvider()
      {
      }

      public override BaseDataProvider Clone()
      {
         BaseDataProvider result = null;


         return result;
      }



      public override string GetDataTypeName()
      {
         string result = "Soubor XML (*.xml)";

         return result;
      }

      public override string SourceInfo()
      {
         string result = String.Format("{0}", m_FileName);

         return result;
      }


      public override bool IsFileBased
      {
         get
         {
            bool result = true;

            return result;
         }
      }

      public override string FileExtension
      {
         get
         {
            string result = "*.xml";

            return result;
         }
      }
   }
}
