/*
 * Declares existence checks, list reads, updates, a delete and a duplicate for Rotas records, most
 * keyed by a rota code string. Company-scoped reads are split into RSA, non-RSA and multi-rotation
 * variants.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Rotas;

namespace iTimeBusinessLayer.Repository
{
    public interface IRotasRepository
    {
        bool CheckRotasCodeExists(string code);
        bool CheckRotasMultiNameExists(string code, string name);
        bool CheckRotasMultiParentRotaCodeExists(string code);
        bool CheckRotasNameExists(string code, string name);
        void DeleteRotasForMultiParentRotaCodeExcludingParent(string code);
        /// <summary>
        /// Takes the source code plus a new code and name, and returns a string.
        /// </summary>
        string DuplicateRotasWithChildren(string code, string newCode, string newName);
        List<Rotas> GetListAllMainRotas();
        List<Rotas> GetListAllRotas();
        List<Rotas> GetListAllRSARotasForCompany(string company);
        List<Rotas> GetListAllNonRSARotasForCompany(string company);
        List<Rotas> GetListAllMultiRotationRotasForCompany(string company);
        List<Rotas> GetListRotasForRotaCodeOrParentRotaCode(string rotaCode);
        /// <summary>
        /// The one lookup keyed by an int clock number rather than a code string.
        /// </summary>
        List<Rotas> GetRotasListForClockNo(int ClockNumber);
        /// <summary>
        /// Takes both the old and the new rota code strings.
        /// </summary>
        void UpdateRotasChangeRotaCode(string oldRotaCode, string newRotaCode);
        void UpdateRotationLevelAlias(string code, int rotationLevel, string rotationAlias);
        List<Rotas> GetListAllRotasbyEmpRotaCode(string rotaCode);
    }
}
