// Namespaces the domains import that hold no type (yet).
namespace Mimeno.Product.Mobile.Models.Documents { }
namespace Mimeno.Product.Mobile.Models.Generics { }
namespace Mimeno.Product.Mobile.Models.Misc { }
namespace Repositories.Cacheable { }
namespace Repository.Event { }
