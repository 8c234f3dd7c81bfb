// Namespaces that files of this part import but that hold none of the types they use; declared
// here so those using directives resolve.
namespace Shared.Abstracts { }
namespace Shared.Extensions { }
namespace Shared.Common.Entities.Enums { }
namespace Shared.Common.Extensions { }
namespace Shared.Common.RemoteEntities { }
namespace Shared.Common.Reports { }
namespace Shared.Common.Specifications { }
namespace Shared.DB.Context { }
namespace Shared.DB.Extensions { }
namespace Shared.Events.Enums { }
