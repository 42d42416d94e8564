using System.Windows.Media;

// save best applicant photo and contents
public class BestApplicantPhoto
{
    /// <summary>
    /// Photo is a WPF ImageSource, so it can bind directly to an image.
    /// </summary>
    public string Name { get; set; }
    public string Career { get; set; }
    public ImageSource Photo { get; set; }
}
