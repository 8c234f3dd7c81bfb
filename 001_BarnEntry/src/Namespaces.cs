// Namespaces that files of this part import but that hold none of the types they use; declared
// here so those using directives resolve.
namespace Shared.Extensions { }
namespace Shared.Models { }
namespace Shared.Client.Extensions { }
namespace Shared.Common.Extensions { }
