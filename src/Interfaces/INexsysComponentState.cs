using CCI.SimplSharp.Library.Components.Common;

namespace ElveTra.Interfaces
{
	/// <summary>
	/// State of a component, held without knowing its type.
	/// </summary>
	internal interface INexsysComponentState
	{
	}

	/// <summary>
	/// Generic state sits on top of the non-generic INexsysComponentState interface, so callers can
	/// hold components without knowing T.
	/// </summary>
	internal interface INexsysComponentState<T> : INexsysComponentState, IInitialize 
	{
		T InitialState { get; }

		T State { get; }
	}
}
