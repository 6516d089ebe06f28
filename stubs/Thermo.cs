// Stand-in for the Thermo Fisher CommonCore raw file reader library
// (ThermoFisher.CommonCore.Data), which no registry serves: only the types and members that
// Module1 uses.

namespace ThermoFisher.CommonCore.Data.FilterEnums
{
	public enum ActivationType
	{
		CollisionInducedDissociation,
		MultiPhotonDissociation,
		ElectronCaptureDissociation,
		PQD,
		ElectronTransferDissociation,
		HigherEnergyCollisionalDissociation,
		SAactivation,
		ProtonTransferReaction,
		NegativeElectronTransferDissociation,
		NegativeProtonTransferReaction,
		UltraVioletPhotoDissociation
	}
}

namespace ThermoFisher.CommonCore.Data.Interfaces
{
	public interface IScanFilter { }

	public interface IFilterParser { }

	public interface IRawFileThreadManager : System.IDisposable { }

	public interface IRawDataPlus : System.IDisposable { }
}
