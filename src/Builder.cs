/*
 * Builds a small test specification named "TestOM": one module holding empty, regex, optional,
 * selection, sequence and list structures, where each composite structure refers to structures
 * declared before it. It then builds the whole specification, and Main ignores its arguments.
 */
using Garravio.Hombre.Bomb;

#pragma warning disable 612

namespace Garravio.Hombre.Test.Builder
{
	class Builder
	{
		static void Main(string[] args)
		{
			Build();
		}

		private static void Build()
		{
			Specification specification = new Specification("TestOM");
			Module module = specification.RootModule.AddModule("Module1");
			module.AddEmptyStructure("Duh");
			module.AddRegexStructure("Foo", "[Ff]oo");
			module.AddRegexStructure("Bar", "[Bb]ar");
			module.AddRegexStructure("Baz", "[Bb][Aa][Zz]");
			// Each GetStructure lookup names a structure added on an earlier line, which is why
			// the composite definitions come after the regex ones.
			module.AddOptionalStructure("FooOpt").SetPattern(module.GetStructure("Foo"));
			module.AddOptionalStructure("BarOpt").SetPattern(module.GetStructure("Bar"));
			module.AddSelectionStructure("FooOrBarOrBaz").
				AddPattern(module.GetStructure("Foo")).
				AddPattern("bar", module.GetStructure("Bar")).
				AddPattern("baz", module.GetStructure("Baz"));
			module.AddSequenceStructure("FooBar").
				AddPattern("foo", module.GetStructure("Foo")).
				AddPattern(module.GetStructure("Bar"));
			module.AddListStructure("FooList").SetPattern(module.GetStructure("Foo"), true);
			module.AddListStructure("FooBarList").SetPattern(module.GetStructure("FooBar"), true);

			// Called last, once every structure is in place.
			specification.Build();
		}
	}
}
