/*
 * Declares one call that takes a CreateDaySettings value nested in CreateDayProcessingRepository
 * and a bool dayType.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ICreateDayProcessingRepository
    {
        void CreateDefaultDay(CreateDayProcessingRepository.CreateDaySettings settings, bool dayType);
    }
}
