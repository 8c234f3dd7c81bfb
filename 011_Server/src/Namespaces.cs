// Namespaces that files of this part import but that hold none of the types they use; declared
// here so those using directives resolve.
namespace Server.Configuration.StartUp { }
namespace Shared.Common.Constants { }
namespace Shared.Common.Extensions { }
