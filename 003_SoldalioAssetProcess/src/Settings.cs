using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Soldalio.AssetProcess
{
	/// <summary>
	/// Settings kept on disk for each config file, in "&lt;config&gt;.settings" beside it.
	/// </summary>
	public class Settings
	{
		public class ToolVersion
		{
			public string Path;
			public string Version;
		}

		/// <summary>
		/// The file version of each tool at its last run, so that a new version rebuilds its outputs.
		/// </summary>
		public class PerConfigSettings
		{
			public List<ToolVersion> ToolVersions = new List<ToolVersion>();

			[XmlIgnore]
			public string FileName;

			/// <summary>
			/// Null for a tool that has no version on record.
			/// </summary>
			public string GetToolVersion(string toolPath)
			{
				lock (ToolVersions)
				{
					ToolVersion tool = ToolVersions.Find(delegate(ToolVersion t) { return t.Path == toolPath; });
					return tool == null ? null : tool.Version;
				}
			}

			public void SetToolVersion(string toolPath, string version)
			{
				lock (ToolVersions)
				{
					ToolVersion tool = ToolVersions.Find(delegate(ToolVersion t) { return t.Path == toolPath; });
					if (tool == null)
					{
						tool = new ToolVersion();
						tool.Path = toolPath;
						ToolVersions.Add(tool);
					}
					tool.Version = version;

					using (StreamWriter writer = new StreamWriter(FileName))
					{
						new XmlSerializer(typeof(PerConfigSettings)).Serialize(writer, this);
					}
				}
			}
		}

		/// <summary>
		/// The settings of a config file; empty ones when none were saved yet.
		/// </summary>
		public static PerConfigSettings Load(string configFile)
		{
			string fileName = configFile + ".settings";
			PerConfigSettings settings = new PerConfigSettings();
			if (File.Exists(fileName))
			{
				using (StreamReader reader = new StreamReader(fileName))
				{
					settings = (PerConfigSettings)new XmlSerializer(typeof(PerConfigSettings)).Deserialize(reader);
				}
			}
			settings.FileName = fileName;
			return settings;
		}
	}
}
