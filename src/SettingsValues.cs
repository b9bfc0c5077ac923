/*
 * Holds the user's settings as plain strings: the editor, the tool and SDK folders, and the extra
 * options for each compiler and the linker.
 */
namespace GUI_for_Compiler
{
	public struct SETTINGS
	{
		public string projectsdir;//Путь по умолчанию для сохранений проектов
		public string editor;

		public string opttcc;
		public string optarmlink;

		public string adsdir;
		public string sdkdir;
		public string libdir;

		public string compiler_c_optimization;
		public string compiler_c_other;

		public string compiler_cpp_optimization;
		public string compiler_cpp_other;

		public string compiler_asm_other;
	}
}
