/*
 * Gives the SFPS page its own type while reusing all of the FPS display logic unchanged.
 */
namespace ESubs.ViewModel
{
    public class InformationSFPSViewModel : InformationFPSViewModel
    {
        public InformationSFPSViewModel() { }
    }
}
