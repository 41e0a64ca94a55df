/*
 * Declares deletions of supersession links, one by parent code and one by linked code, both ints.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ILink_STR_SupersessionRepository
    {
        void DeleteAllSupersessionsForCode(int parentcode);
        void DeleteAllLinkedSupersessionsForCode(int code);
    }
}
