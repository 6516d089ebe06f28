// Stand-in for the Shimadzu LabSolutions IO library, which no registry serves: only the classes
// that Module1 holds in its native slots.

namespace Shimadzu.LabSolutions.IO.Data
{
	public class DataObject { }
}

namespace Shimadzu.LabSolutions.IO.Generic
{
	public class MassSpectrumObject { }
}

namespace Shimadzu.LabSolutions.IO.Generic.Param.MS
{
	public class MassEventInfo { }
}
