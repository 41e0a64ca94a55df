/*
 * Wraps one PollDTO in data and saves it, treating a PLL_Id still at or below zero after Save as a
 * failed write.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// One raw clocking record received from a terminal.
    /// </summary>
    public class Poll : IEntity<PollDTO>
    {
        public Poll()
        {
            data = new PollDTO();
        }

        public Poll(PollDTO dto)
        {
            data = dto;
        }

        public PollDTO data { get; set; }

        public void SaveRecord()
        {
            data.Save();
            // Example: a PLL_Id of 0 after Save reaches RaiseException, while 15 returns quietly.
            if (data.PLL_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
    }
}
