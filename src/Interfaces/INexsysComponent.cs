/*
 * Narrows the generic component to DataRequest and DataResponse, and adds outlet-count and polling
 * flags.
 */
using CCI.SimplSharp.Library.Components.Common;
using ElveTra.Protocol;

namespace ElveTra.Interfaces
{
    internal interface INexsysComponent : IComponent<DataRequest, DataResponse> 
    {
        bool SupportsOutletCount { get; }
        bool Polling { get; }
    }
}
