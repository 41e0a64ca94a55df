/*
 * Declares a name check and three reads of SUBTRAININGLIST rows, each keyed by a training code.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISUBTRAININGLISTRepository
    {
        bool CheckSUBTRAININGLISTNameExists(int code, string name);

        List<SUBTRAININGLIST> GetListSUBTrainingForTrainingCode(int code);

        List<SUBTRAININGLIST> GetListSUBTRAININGLISTAllExceptCode(int code);

        /// <summary>
        /// Takes a nullable code, unlike the int-keyed reads above, so null is accepted.
        /// </summary>
        List<SUBTRAININGLIST> GetListSUBTRAININGLISTForTrainingCode(Nullable<int> code);
    }
}
