/*
 * Declares one read of SUBTRAININGLISTSupersede rows for an int training code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISUBTRAININGLISTSupersedeRepository
    {
        List<SUBTRAININGLISTSupersede> GetListSUBTRAININGLISTSupersedeForTrainingCode(int code);
    }
}
