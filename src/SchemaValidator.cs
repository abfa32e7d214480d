using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace ObleTix
{
	public class SchemaValidator
	{
		private bool _isValid;

		private string _ErrMessage;

		public string ErrMessage
		{
			get { return this._ErrMessage; }
			set { this._ErrMessage = value; }
		}

		public SchemaValidator()
		{
			this._isValid = true;

		}

		/// <summary>
		/// Returns false if any schema error or warning was raised while reading. ErrMessage keeps
		/// only the last error message.
		/// </summary>
		public bool IsValidate(Stream content)
		{
			this._isValid = true;
			XmlSchemaSet schemas = new XmlSchemaSet();
			// The schema path is relative, so it resolves against the process working directory.
			schemas.Add("urn:meltazo-schema", @"Schema\MeltazoCorpPayment.xsd");
			
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			settings.Schemas = schemas;
			// An element the schema doesn't know, such as another file's root, is only a warning.
			settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
			settings.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);

			XmlReader vreader = XmlReader.Create(content, settings);

			// Validation happens only as the reader advances, so the whole stream must be read.
			while (vreader.Read()) { }

			return this._isValid;
			
		}

		void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
		{
			this._isValid = false;
			this._ErrMessage = e.Message;
		}
	}
}
