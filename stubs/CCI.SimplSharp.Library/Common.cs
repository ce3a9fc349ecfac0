// Stand-in for the CCI.SimplSharp.Library assembly, which no registry serves: only what src/ uses.
// These types are empty because nothing in src/ calls a member of them.
namespace CCI.SimplSharp.Library.Comm.Common
{
    public interface ICommUtil<T> { }
}

namespace CCI.SimplSharp.Library.Comm.Model
{
    public class MessagePackage<T> { }
}

namespace CCI.SimplSharp.Library.Components.Common
{
    public interface IProcessor<T> { }

    public interface IComponent<TRequest, TResponse> { }

    public interface IInitialize { }
}
