//*****************************************************************************
// Stand-in for the ActiveReports report engine (GrapeCity), which no package
// registry serves. Only the members this project calls; see README.
//*****************************************************************************
namespace GrapeCity.ActiveReports
{
	public class SectionReport
	{
	}
}
namespace GrapeCity.ActiveReports.Export.Pdf
{
	public class PdfExport
	{
	}
}
