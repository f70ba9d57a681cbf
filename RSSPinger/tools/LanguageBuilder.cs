// Builds the language file that LangDic reads (Language.lngp) from its text source (Language.txt).
// The build runs it: LanguageBuilder.exe Language.txt bin/Language.lngp
using System;
using System.IO;
using System.Collections.Generic;

class LanguageBuilder
{
	static void Main(string[] args)
	{
		List<string[]> languages = new List<string[]>();
		List<string> items = new List<string>();
		Dictionary<string, List<string[]>> keys = new Dictionary<string, List<string[]>>();

		// Rows: item, key and a text for each language; the two "@" rows give the languages' names and exts
		foreach (string line in File.ReadAllLines(args[0]))
		{
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}

			string[] fields = line.Replace("\\n", "\n").Split('\t');
			if (fields[0] == "@")
			{
				languages.Add(fields);
			}
			else
			{
				if (!keys.ContainsKey(fields[0]))
				{
					items.Add(fields[0]);
					keys[fields[0]] = new List<string[]>();
				}
				keys[fields[0]].Add(fields);
			}
		}

		using (BinaryWriter writer = new BinaryWriter(File.Create(args[1])))
		{
			// Header: version, start, pad, item count, name, then each language's name, ext and position
			writer.Write(1u);
			writer.Write(0u);
			writer.Write(0u);
			writer.Write((uint)items.Count);
			writer.Write(Path.GetFileNameWithoutExtension(args[1]));
			long[] positions = new long[languages[0].Length - 2];
			for (int language = 0; language < positions.Length; language++)
			{
				writer.Write(languages[0][language + 2]);
				writer.Write(languages[1][language + 2]);
				positions[language] = writer.BaseStream.Position;
				writer.Write(0u);
			}

			// Each language: for each item its name, key count, then key and text pairs
			for (int language = 0; language < positions.Length; language++)
			{
				uint position = (uint)writer.BaseStream.Position;
				writer.Seek((int)positions[language], SeekOrigin.Begin);
				writer.Write(position);
				writer.Seek(0, SeekOrigin.End);

				foreach (string item in items)
				{
					writer.Write(item);
					writer.Write((uint)keys[item].Count);
					foreach (string[] fields in keys[item])
					{
						writer.Write(fields[1]);
						writer.Write((fields.Length > language + 2) ? fields[language + 2] : String.Empty);
					}
				}
			}
		}
	}
}
