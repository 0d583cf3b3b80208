/*
 * Copies a company's details into address book records keyed by a GUID: the company itself, a
 * contact, one address of the given type, and every group member for that contact. Each record is
 * fetched first. A missing one is created and queued with AddEntity, and an existing one is queued
 * with UpdateEntity, both into the caller's EntityContainer along with the repository that handles
 * it. The contact and member names are the company name plus the location in parentheses.
 */
using System;
using Sage.CRE300.AccountingCore;
using Sage.CRE300.AccountingCore.Entities;
using Sage.CRE300.AccountingCore.Interfaces;
using Sage.CRE300.AcctgInfrastructure.Repositories;

namespace Sage.CRE300.AcctgInfrastructure.Services
{
    internal class ABContactService
    {
        private readonly ABAddressRepository _abAddressRepository;
        private readonly ABCompanyRepository _abCompanyRepository;
        private readonly ABContactRepository _abContactRepository;
        private readonly ABGroupMemberRepository _abGroupMemberRepository;

        public ABContactService(IABCompanyRepository abCompanyRepository, IABContactRepository abContactRepository,
            IABAddressRepository abAddressRepository, IABGroupMemberRepository abGroupMemberRepository)
        {
            // The casts require the concrete repository classes, and any other implementation
            // throws InvalidCastException here.
            _abCompanyRepository = (ABCompanyRepository)abCompanyRepository;
            _abContactRepository = (ABContactRepository)abContactRepository;
            _abAddressRepository = (ABAddressRepository)abAddressRepository;
            _abGroupMemberRepository = (ABGroupMemberRepository)abGroupMemberRepository;
        }


        public void UpdateContact(ABCompany associatedCompany, short contactType, ABAddress existingAddress, Guid abCompanyID, ref EntityContainer entities)
        {
            associatedCompany.ContactID = abCompanyID.ToString().ToUpper();
            // Guid.ToString() gives lowercase hex, so the company and address are looked up by the
            // lowercase form, while the contact lookup and new IDs use the uppercase form.
            var existingABCompany = _abCompanyRepository.Get(abCompanyID.ToString());
            bool isAdd = false;
            if (existingABCompany == null)
            {
                isAdd = true;
                // When no company exists, the passed-in object itself is queued, so the copies
                // below assign its fields to themselves.
                existingABCompany = associatedCompany;
            }
            existingABCompany.CompanyName = associatedCompany.CompanyName;
            existingABCompany.PrimaryFax = associatedCompany.PrimaryFax;
            existingABCompany.PrimaryPhone = associatedCompany.PrimaryPhone;
            existingABCompany.EmailAddress = associatedCompany.EmailAddress;
            if (isAdd)
            {
                entities.AddEntity(existingABCompany, _abCompanyRepository);
            }
            else
            {
                entities.UpdateEntity(existingABCompany, _abCompanyRepository);
            }

            ABContact abContact = _abContactRepository.Get(abCompanyID.ToString().ToUpper());
            bool isAbContactAdd = false;
            if (abContact == null)
            {
                isAbContactAdd = true;
                abContact = new ABContact
                                {
                                    ContactID = abCompanyID.ToString().ToUpper(),
                                    Type = contactType,
                                    Inactive = false
                                };
            }
            // For example, CompanyName "Harbor Plaza" with Location "East" gives "Harbor Plaza
            // (East)", and an empty Location gives "Harbor Plaza".
            abContact.Contactname = associatedCompany.CompanyName + AppendixInParens(associatedCompany.Location);
            if (isAbContactAdd)
            {
                entities.AddEntity(abContact, _abContactRepository);
            }
            else
            {
                entities.UpdateEntity(abContact, _abContactRepository);
            }

            // The key includes existingAddress's AddressType cast to the enum, so only the address
            // of that one type is matched or created.
            ABAddress existingABAddress = _abAddressRepository.Get(new ABAddressKey
            {
                ContactID = abCompanyID.ToString(),
                AddressType = (ABAddress.AddressTypeEnum) existingAddress.AddressType
            });

            bool isABAddressAdd = false;

            if (existingABAddress == null)
            {
                isABAddressAdd = true;

                // A new address starts with only its ID and type, and the copies below fill in the
                // lines, city, state, postal code and country.
                existingABAddress = new ABAddress
                                        {
                                            ContactID = abCompanyID.ToString().ToUpper(),
                                            AddressType = existingAddress.AddressType
                                        };
            }
            existingABAddress.Address1 = existingAddress.Address1;
            existingABAddress.Address2 = existingAddress.Address2;
            existingABAddress.Address3 = existingAddress.Address3;
            existingABAddress.Address4 = existingAddress.Address4;
            existingABAddress.City = existingAddress.City;
            existingABAddress.State = existingAddress.State;
            existingABAddress.PostalCode = existingAddress.PostalCode;
            existingABAddress.Country = existingAddress.Country;

            if (isABAddressAdd)
            {
                entities.AddEntity(existingABAddress, _abAddressRepository);
            }
            else
            {
                entities.UpdateEntity(existingABAddress, _abAddressRepository);
            }

            // This lookup takes the Guid itself rather than a string form.
            var matchingGroupMembers = _abGroupMemberRepository.GetByContactID(abCompanyID);
            foreach (ABGroupMember groupMember in matchingGroupMembers)
            {
                // The check compares against the bare CompanyName, so with a non-empty Location a
                // stored "Harbor Plaza (East)" never matches and the member is queued again on
                // every call.
                if (groupMember.ContactName != associatedCompany.CompanyName)
                {
                    groupMember.ContactName = associatedCompany.CompanyName + AppendixInParens(associatedCompany.Location);
                    entities.UpdateEntity(groupMember, _abGroupMemberRepository);
                }
            }
        }

        /// <summary>
        /// Returns an empty string for null or empty input, so no empty "()" is ever appended.
        /// </summary>
        private string AppendixInParens(string appendix)
        {
            if (!string.IsNullOrEmpty(appendix))
            {
                return " (" + appendix + ")";
            }
            return string.Empty;
        }
    }
}
