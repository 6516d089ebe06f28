// Stand-in for the Agilent MassHunter data access libraries (Agilent.MassSpectrometry.DataAnalysis
// and Agilent.MassSpectrometry.MIDAC), which no registry serves: only the types and members that
// Module1 uses. The enums carry the raw values the module casts.

namespace Agilent.MassSpectrometry.DataAnalysis
{
	public enum SpecType { }

	public enum DesiredMSStorageType { }

	public interface IBDASpecFilter
	{
		int[] ScanIds { get; set; }

		SpecType SpectrumType { get; set; }

		DesiredMSStorageType DesiredMSStorageType { get; set; }
	}

	public class BDASpecFilter : IBDASpecFilter
	{
		public int[] ScanIds { get; set; }

		public SpecType SpectrumType { get; set; }

		public DesiredMSStorageType DesiredMSStorageType { get; set; }
	}

	public interface IBDAChromData { }

	public interface IBDASpecData { }

	public interface IMSScanRecord { }

	public interface ISignalInfo { }

	public interface IMsdrDataReader { }

	public interface IBDAMSScanFileInformation { }
}

namespace Agilent.MassSpectrometry.MIDAC
{
	public interface IMidacImsReader { }

	public interface IMidacSpecDataMs { }

	public interface IMidacMsDetailsSpec { }

	public interface IMidacFrameInfo { }

	public interface IImsCcsInfoReader { }
}
