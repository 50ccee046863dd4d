// Namespaces that only `using` lines of this library name; their types are not part of it.
namespace ZenvoTia.AppInterfaces { }
namespace ZenvoTia.Common { }
namespace ZenvoTia.IO { }
namespace ZenvoTia.Input { }
namespace ZenvoTia.Resources { }
namespace ZenvoTia.Sound { }
