using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public partial class StepType
    {
        /// <summary>
        /// The step kinds a DCIR pair may name (the DCIR step-pair editor's lists): the rest step and
        /// the charge and discharge steps of the step editor, in its menu order. A DCIR is taken
        /// from the current change between two such steps. (Read when asked: the lists it is taken
        /// from are set up in the other half of the class.)
        /// </summary>
        public static List<type> DcirSteps
        {
            get { return DisplayStepType.Where(t => t == (type)4 || IsCharge(t) || IsDisCharge(t)).ToList(); }
        }
    }
}
