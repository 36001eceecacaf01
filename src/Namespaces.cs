// Namespaces that some files import while none of their types is used; declared here so that those
// using lines compile.
namespace Mathematics { }
namespace TABLE { }
namespace Template { }
