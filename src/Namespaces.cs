// Namespaces that files of this library import with a using line but take no type from.
namespace Crc32 { }
namespace Models { }
namespace Models.CSharp { }
