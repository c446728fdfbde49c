// Imported by Globals.cs.
namespace ReaderUtils {
}
