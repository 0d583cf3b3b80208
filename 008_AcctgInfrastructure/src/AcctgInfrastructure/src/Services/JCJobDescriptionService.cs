/*
 * Looks up a job's description by its number, returning an empty string when no record matches,
 * through the repository's generic IRepository form.
 */
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    public class JCJobDescriptionService : IJCJobDescriptionService
    {
        private readonly IJCJobDescriptionRepository _jcJobDescriptionRepository;
        private readonly IRepository<JCJobDescription, string> _baseJCJobDescriptionRepository;

        public JCJobDescriptionService(IJCJobDescriptionRepository jcJobDescriptionRepository)
        {
            _jcJobDescriptionRepository = jcJobDescriptionRepository;
            // If this cast fails, the field is null and GetJobDescriptionByJob throws on its Get
            // call.
            _baseJCJobDescriptionRepository = _jcJobDescriptionRepository as IRepository<JCJobDescription, string>;
        }

        /// <summary>
        /// Method to retrieve the Job record from the Job number provided.
        /// </summary>
        /// <param name="job">Construction Job Number</param>
        /// <returns>Description of the Job.</returns>
        public string GetJobDescriptionByJob(string job)
        {
            var jobDescription = _baseJCJobDescriptionRepository.Get(job);
            // A missing job gives an empty string instead of null.
            return jobDescription != null ? jobDescription.Description : string.Empty;
        }
    }
}
