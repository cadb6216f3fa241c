/*
 * Label model that adds nothing to the system-parameter model it extends.
 */
using GALREVAN.Dictionary.Models;

namespace GALREVAN.Dictionary.Labels.Business
{
    public class LabelModel : SysParamModel
    {
    }
}
