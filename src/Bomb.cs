/*
 * Builds regular expressions from a tree of modules, each holding named structures whose patterns
 * are joined by a separator and end with a suffix. A structure includes another by copying that
 * structure's current Expression into a named group, so each child must be complete before it is
 * added to a parent. Build walks the tree depth-first and prints each structure's qualified name
 * with its compiled regex.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Garravio.Hombre.Bomb
{
	public class Specification(string name)
	{
		public Module RootModule { get; } = new Module(name);

		public void Build() => RootModule.Build();
	}

	public class Module(string name)
	{
		private readonly List<Structure> structures = new List<Structure>();
		private readonly List<Module> modules = new List<Module>();

		public Module AddModule(string moduleName)
		{
			// Child names are qualified by the parent path, e.g. "Root" adding "Expr" gives
			// "Root.Expr".
			Module module = new Module(name + "." + moduleName);
			modules.Add(module);
			return module;
		}

		public Structure AddEmptyStructure(string name) => Add(name, "", "");
		public Structure AddRegexStructure(string name, string regex) => Add(name, "", "", regex);
		public Structure AddOptionalStructure(string name) => Add(name, "", "?");
		public Structure AddSelectionStructure(string name) => Add(name, "|", "");
		public Structure AddSequenceStructure(string name) => Add(name, "", "");
		public Structure AddListStructure(string name) => Add(name, "", "*");

		/// <summary>
		/// Returns the first structure with that name, or null when none matches.
		/// </summary>
		public Structure GetStructure(string name) => structures.Find(structure => structure.Name == name);

		private Structure Add(string name, string separator, string suffix, params string[] patterns)
		{
			Structure structure = new Structure(name, separator, suffix, patterns);
			structures.Add(structure);
			return structure;
		}

		public void Build()
		{
			foreach (Structure structure in structures)
			{
				// Constructing the Regex parses the expression, so an invalid pattern throws here.
				Console.WriteLine(name + "." + structure.Name + ": " + new Regex(structure.Expression));
			}
			foreach (Module module in modules)
			{
				module.Build();
			}
		}
	}

	public class Structure(string name, string separator, string suffix, string[] regex)
	{
		private readonly List<string> patterns = new List<string>(regex);

		public string Name => name;
		/// <summary>
		/// Patterns "a" and "b" with separator "|" and suffix "*" give "a|b*".
		/// </summary>
		public string Expression => string.Join(separator, patterns) + suffix;

		public void SetPattern(Structure pattern) => AddPattern(pattern);

		public void SetPattern(Structure pattern, bool nonEmpty)
		{
			// Overrides the suffix fixed at construction.
			suffix = nonEmpty ? "+" : "*";
			AddPattern(pattern);
		}

		public Structure AddPattern(Structure pattern) => AddPattern(pattern.Name, pattern);

		public Structure AddPattern(string name, Structure pattern)
		{
			// Copies the child's Expression as it is at this moment.
			patterns.Add("(?<" + name + ">" + pattern.Expression + ")");
			return this;
		}
	}
}
