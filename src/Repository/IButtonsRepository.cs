/*
 * Declares two bool checks on Buttons, one by code and one by code plus name.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IButtonsRepository
    {
        bool CheckButtonsCodeExists(string code);
        bool CheckButtonsNameExists(string code, string name);

    }
}
