/*
 * Exposes terminal template, terminal lookup, trade lot, unit of measure, user and vehicle
 * operations as SignalR hub methods that clients call remotely. Each method forwards its arguments
 * to a matching injected service and returns that service's result unchanged. The hub adds no
 * validation of its own. Its one conversion turns wire-format sort criteria into typed criteria
 * for the entity before the service call. Methods that create, update or delete a record also
 * notify every other connected client once the service call has completed.
 */
using Shared;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Interfaces;
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        /// <summary>
        /// The hub keeps no cursor or sort state between calls. Stepping through records with the
        /// last, next and previous methods works only from what the client sends each time: the
        /// criteria and, for next and previous, the current Id.
        /// </summary>
        public async Task<TerminalTemplate> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // The null-conditional keeps a missing list as null rather than turning it into an
            // empty list, so the service can tell "no criteria" from "empty criteria". Each entry
            // is converted with TerminalTemplate as the type argument.
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
            var result = await _terminalTemplateService.GetLastAsync(orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// The nullable return lets the service report that there is no following record. The hub
        /// passes that null straight back to the caller. currentId is forwarded as given.
        /// </summary>
        public async Task<TerminalTemplate?> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
            var result = await _terminalTemplateService.GetNextAsync(currentId, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// Mirrors the next-record method. It uses the same criteria conversion and passes a null
        /// result back unchanged when nothing precedes currentId.
        /// </summary>
        public async Task<TerminalTemplate?> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
            var result = await _terminalTemplateService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// Returns the Guid produced by the service. That same Guid is what the other clients
        /// receive in the notification.
        /// </summary>
        public async Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate)
        {
            var result = await _terminalTemplateService.AddAsync(terminalTemplate);
            // Clients.Others excludes the calling connection, which already gets the Guid as its
            // return value. The send is discarded rather than awaited, so the caller does not wait
            // for the broadcast, and a failed send is not observed here. If AddAsync throws, this
            // line is never reached and nobody is notified.
            _ = Clients.Others.TerminalTemplate_Created(result);
            return result;
        }

        public async Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate)
        {
            var result = await _terminalTemplateService.UpdateAsync(terminalTemplate);
            // The broadcast carries the Guid returned by UpdateAsync, not the Id read from the
            // incoming object.
            _ = Clients.Others.TerminalTemplate_Updated(result);
            return result;
        }

        /// <summary>
        /// Returns the service's boolean as it is. The Deleted notification below is sent whether
        /// that value is true or false.
        /// </summary>
        public async Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate)
        {
            var result = await _terminalTemplateService.DeleteAsync(terminalTemplate);
            // The id comes from the argument, not from the service result. A null Id throws
            // InvalidOperationException at .Value after DeleteAsync has already run, so the caller
            // sees an exception and the other clients get no notice.
            _ = Clients.Others.TerminalTemplate_Deleted(terminalTemplate.Id!.Value);
            return result;
        }

        /// <summary>
        /// A read-only lookup with no broadcast. includes and includeDeleted, which defaults to
        /// false, go straight to the service.
        /// </summary>
        public async Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _terminalTemplateScreenService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _terminalTypeService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _terminalPrinterService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Hands the terminal id and the printer names it reports to the service, then returns the
        /// service's resulting list. Unlike the add, update, delete and save methods, it sends no
        /// notification to other clients.
        /// </summary>
        public async Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers)
        {
            var result = await _terminalPrinterService.SyncAllAsync(terminalId, printers);
            return result;
        }

        public async Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _tradeLotService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// pageNumber and pageSize are forwarded without range checks, so zero, negative or very
        /// large values reach the service exactly as sent. The search text is likewise passed
        /// through untouched.
        /// </summary>
        public async Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _tradeLotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }

        public async Task<TradeLot> TradeLot_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _tradeLotService.FindByIdAsync(id, includes);
            return result;
        }

        public async Task<TradeLot> TradeLot_FindByCodeAsync(string code, string[]? includes = null)
        {
            var result = await _tradeLotService.FindByCodeAsync(code, includes);
            return result;
        }

        /// <summary>
        /// One entry point covers both insert and update. The client signals which one by whether
        /// Id has a value.
        /// </summary>
        public async Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot)
        {
            // Captured before SaveAsync, so the choice of notification depends on the Id as the
            // client sent it, not on anything the save may change on the same object. Example: a
            // trade lot sent with a null Id gives isNew true, and the others receive
            // TradeLot_Created with the returned Guid. One sent with an existing Id leads to
            // TradeLot_Updated.
            bool isNew = !tradeLot.Id.HasValue;
            var result = await _tradeLotService.SaveAsync(tradeLot);
            if (isNew)
            {
                _ = Clients.Others.TradeLot_Created(result);
            }
            else
            {
                _ = Clients.Others.TradeLot_Updated(result);
            }

            return result;
        }

        public async Task<UOM> UOM_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _uomService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// UOM queries also accept a nullable search string and a nullable UomFilter. Both are
        /// forwarded without change.
        /// </summary>
        public async Task<List<UOM>> UOM_GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// The DateTime is passed on unchanged with no time zone conversion. Its meaning is
        /// whatever the client and the service both assume.
        /// </summary>
        public async Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        public async Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null)
        {
            var result = await _uomService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return result;
        }

        /// <summary>
        /// Unlike the terminal template, user and vehicle navigation methods, the UOM ones forward
        /// a filter alongside the converted sort criteria. Each entry is converted with UOM as the
        /// type argument.
        /// </summary>
        public async Task<UOM?> UOM_GetFirstAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
            var result = await _uomService.GetFirstAsync(filter, orderCriteria, includes);
            return result;
        }

        public async Task<UOM?> UOM_GetLastAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
            var result = await _uomService.GetLastAsync(filter, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// currentId, filter and criteria all reach the service unchanged. A null result means the
        /// service found no next record and is returned as it is.
        /// </summary>
        public async Task<UOM?> UOM_GetNextAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
            var result = await _uomService.GetNextAsync(currentId, filter, orderCriteria, includes);
            return result;
        }

        public async Task<UOM?> UOM_GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
            var result = await _uomService.GetPreviousAsync(currentId, filter, orderCriteria, includes);
            return result;
        }

        public async Task<Guid> UOM_AddAsync(UOM uom)
        {
            var result = await _uomService.AddAsync(uom);
            _ = Clients.Others.UOM_Created(result);
            return result;
        }

        /// <summary>
        /// The broadcast carries the Guid returned by UpdateAsync, as for terminal templates.
        /// </summary>
        public async Task<Guid> UOM_UpdateAsync(UOM uom)
        {
            var result = await _uomService.UpdateAsync(uom);
            _ = Clients.Others.UOM_Updated(result);
            return result;
        }

        public async Task<bool> UOM_DeleteAsync(UOM uom)
        {
            var result = await _uomService.DeleteAsync(uom);
            // The same non-null Id rule as the template delete applies. The notification is sent
            // regardless of the boolean result.
            _ = Clients.Others.UOM_Deleted(uom.Id!.Value);
            return result;
        }

        public async Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomCategoryService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Category lists are read-only here. Neither method notifies other clients.
        /// </summary>
        public async Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomCategoryService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        public async Task<List<User>> User_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _userService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<User> User_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _userService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// The hub does not check the result. Whatever the service produces for an unmatched
        /// username, null or an exception, reaches the caller unchanged, despite the non-nullable
        /// return type.
        /// </summary>
        public async Task<User> User_FindByUsernameAsync(string username, string[]? includes = null)
        {
            var result = await _userService.FindByUsernameAsync(username, includes);
            return result;
        }

        /// <summary>
        /// Works the same as the username lookup. The pin code string is forwarded without trimming
        /// or other normalisation.
        /// </summary>
        public async Task<User> User_FindByPinCodeAsync(string pinCode, string[]? includes = null)
        {
            var result = await _userService.FindByPinCodeAsync(pinCode, includes);
            return result;
        }

        /// <summary>
        /// userId is optional and forwarded as it is. The boolean comes back from the service
        /// without change.
        /// </summary>
        public async Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null)
        {
            var result = await _userService.PinCodeExistsAsync(pinCode, userId);
            return result;
        }

        public async Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _userService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// As with trade lots, the paging values and search text reach the service unchecked.
        /// </summary>
        public async Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _userService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }

        /// <summary>
        /// The same null-preserving criteria conversion, with User as the type argument. There is
        /// no filter parameter.
        /// </summary>
        public async Task<User?> User_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
            var result = await _userService.GetFirstAsync(orderCriteria, includes);
            return result;
        }

        public async Task<User?> User_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
            var result = await _userService.GetLastAsync(orderCriteria, includes);
            return result;
        }

        public async Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
            var result = await _userService.GetNextAsync(currentId, orderCriteria, includes);
            return result;
        }

        public async Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
            var result = await _userService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// User notifications follow the other entities. Created and Updated carry the Guid
        /// returned by the service.
        /// </summary>
        public async Task<Guid> User_AddAsync(User user)
        {
            var result = await _userService.AddAsync(user);
            _ = Clients.Others.User_Created(result);
            return result;
        }

        public async Task<Guid> User_UpdateAsync(User user)
        {
            var result = await _userService.UpdateAsync(user);
            _ = Clients.Others.User_Updated(result);
            return result;
        }

        public async Task<bool> User_DeleteAsync(User user)
        {
            var result = await _userService.DeleteAsync(user);
            // Deleted carries the Id of the object passed in, not the service result. A null Id
            // throws only after DeleteAsync has run.
            _ = Clients.Others.User_Deleted(user.Id!.Value);
            return result;
        }

        /// <summary>
        /// Every vehicle method here is a read, so none of them notify other clients.
        /// </summary>
        public async Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _vehicleService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _vehicleService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        public async Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _vehicleService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }

        public async Task<Vehicle> Vehicle_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _vehicleService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// The license plate is forwarded exactly as the client sent it. Any matching rules belong
        /// to the service.
        /// </summary>
        public async Task<Vehicle> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
        {
            var result = await _vehicleService.FindByLicensePlateAsync(licensePlate, includes);
            return result;
        }

        /// <summary>
        /// Vehicle navigation takes no filter, only criteria converted with Vehicle as the type
        /// argument. A null list stays null.
        /// </summary>
        public async Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
            var result = await _vehicleService.GetFirstAsync(orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// Returns null from the service unchanged when there is no last record to report.
        /// </summary>
        public async Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc)).ToList();
            var result = await _vehicleService.GetLastAsync(orderCriteria, includes);
            return result;
        }
    }
}
