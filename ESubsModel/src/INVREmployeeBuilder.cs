/*
 * Contract mapping NVREmployeeData onto an NVR NINOverificationRequestEmployee element.
 */
using ESubs.Model;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface INVREmployeeBuilder
    {
        NVR.NINOverificationRequestEmployee Build(NVREmployeeData employeeData);
    }
}
