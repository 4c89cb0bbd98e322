using System.Data;
using System.IO;
using System.Configuration;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
	/// <summary>
	/// The schema of the data the program stores: its settings, one column per setting, as an XML schema.
	/// </summary>
	public static class DBSchemaFile
	{
		public static string GetDBSchemeFileString()
		{
			DataTable table = new DataTable("Settings");
			foreach (SettingsProperty property in Settings.Default.Properties)
				table.Columns.Add(property.Name, property.PropertyType);

			using (StringWriter writer = new StringWriter())
			{
				table.WriteXmlSchema(writer);
				return writer.ToString();
			}
		}
	}
}
