#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common
    {
        private sealed partial class k
        {
            internal void tkp(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.Guid? value)
            {
                obj.ProductId = value;
            }

            internal decimal tkr(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.Quantity;
            }

            internal void tks(ref global::Shared.Common.Entities.HandlingUnitProduct obj, decimal value)
            {
                obj.Quantity = value;
            }

            internal global::System.Guid? tku(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.UOMId;
            }

            internal void tkv(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.Guid? value)
            {
                obj.UOMId = value;
            }

            internal decimal tkx(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.UOMFactor;
            }

            internal void tky(ref global::Shared.Common.Entities.HandlingUnitProduct obj, decimal value)
            {
                obj.UOMFactor = value;
            }

            internal decimal tla(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.BaseQuantity;
            }

            internal void tlb(ref global::Shared.Common.Entities.HandlingUnitProduct obj, decimal value)
            {
                obj.BaseQuantity = value;
            }

            internal global::Shared.Common.Entities.HandlingUnit tld(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.HandlingUnit;
            }

            internal void tle(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::Shared.Common.Entities.HandlingUnit value)
            {
                obj.HandlingUnit = value;
            }

            internal global::Shared.Common.Entities.Product? tlg(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.Product;
            }

            internal void tlh(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::Shared.Common.Entities.Product? value)
            {
                obj.Product = value;
            }

            internal global::Shared.Common.Entities.UOM? tlj(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.UOM;
            }

            internal void tlk(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::Shared.Common.Entities.UOM? value)
            {
                obj.UOM = value;
            }

            internal global::System.Guid? tlm(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.Id;
            }

            internal void tln(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.Guid? value)
            {
                obj.Id = value;
            }

            internal global::System.Guid? tlp(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.CreatedByUserId;
            }

            internal void tlq(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.Guid? value)
            {
                obj.CreatedByUserId = value;
            }

            internal global::System.Guid? tls(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.UpdatedByUserId;
            }

            internal void tlt(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.Guid? value)
            {
                obj.UpdatedByUserId = value;
            }

            internal global::System.DateTime tlv(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.CreatedAt;
            }

            internal void tlw(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.DateTime value)
            {
                obj.CreatedAt = value;
            }

            internal global::System.DateTime tly(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.UpdatedAt;
            }

            internal void tlz(ref global::Shared.Common.Entities.HandlingUnitProduct obj, global::System.DateTime value)
            {
                obj.UpdatedAt = value;
            }

            internal bool tmb(ref global::Shared.Common.Entities.HandlingUnitProduct obj)
            {
                return obj.IsDeleted;
            }

            internal void tmc(ref global::Shared.Common.Entities.HandlingUnitProduct obj, bool value)
            {
                obj.IsDeleted = value;
            }

            internal string tmg(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.Code;
            }

            internal void tmh(ref global::Shared.Common.Entities.HandlingUnitType obj, string value)
            {
                obj.Code = value;
            }

            internal string tmj(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.Name;
            }

            internal void tmk(ref global::Shared.Common.Entities.HandlingUnitType obj, string value)
            {
                obj.Name = value;
            }

            internal double tmm(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.Quantity;
            }

            internal void tmn(ref global::Shared.Common.Entities.HandlingUnitType obj, double value)
            {
                obj.Quantity = value;
            }

            internal bool tmp(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.IsActive;
            }

            internal void tmq(ref global::Shared.Common.Entities.HandlingUnitType obj, bool value)
            {
                obj.IsActive = value;
            }

            internal global::System.Guid? tms(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.Id;
            }

            internal void tmt(ref global::Shared.Common.Entities.HandlingUnitType obj, global::System.Guid? value)
            {
                obj.Id = value;
            }

            internal global::System.Guid? tmv(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.CreatedByUserId;
            }

            internal void tmw(ref global::Shared.Common.Entities.HandlingUnitType obj, global::System.Guid? value)
            {
                obj.CreatedByUserId = value;
            }

            internal global::System.Guid? tmy(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.UpdatedByUserId;
            }

            internal void tmz(ref global::Shared.Common.Entities.HandlingUnitType obj, global::System.Guid? value)
            {
                obj.UpdatedByUserId = value;
            }

            internal global::System.DateTime tnb(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.CreatedAt;
            }

            internal void tnc(ref global::Shared.Common.Entities.HandlingUnitType obj, global::System.DateTime value)
            {
                obj.CreatedAt = value;
            }

            internal global::System.DateTime tne(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.UpdatedAt;
            }

            internal void tnf(ref global::Shared.Common.Entities.HandlingUnitType obj, global::System.DateTime value)
            {
                obj.UpdatedAt = value;
            }

            internal bool tnh(ref global::Shared.Common.Entities.HandlingUnitType obj)
            {
                return obj.IsDeleted;
            }

            internal void tni(ref global::Shared.Common.Entities.HandlingUnitType obj, bool value)
            {
                obj.IsDeleted = value;
            }

            internal global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> tno(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.EmptyArgumentState state)
            {
                return global::PolyType.Abstractions.Unit.FromTaskAsync(target.Cache_ClearServerCacheAsync());
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> tnr(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.EmptyArgumentState state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.Release_GetInstanceIdAsync());
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Dtos.SemanticVersionDto> tnu(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.EmptyArgumentState state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Dtos.SemanticVersionDto>(target.Release_GetServerVersionAsync());
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Dtos.SemanticVersionDto> tnx(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.EmptyArgumentState state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Dtos.SemanticVersionDto>(target.Release_CheckForServerUpdatesAsync());
            }

            internal global::System.Threading.Tasks.ValueTask<bool> toa(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto> state)
            {
                return new global::System.Threading.Tasks.ValueTask<bool>(target.Release_ApplyServerUpdateAsync(state.Arguments));
            }

            internal global::Shared.Common.Dtos.SemanticVersionDto tob(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto> state)
            {
                return state.Arguments;
            }

            internal void toc(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Dtos.SemanticVersionDto> state, global::Shared.Common.Dtos.SemanticVersionDto value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::System.Guid>> tog(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.EmptyArgumentState state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::System.Guid>>(target.Hub_GetConnectedTerminalIdsAsync());
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Interfaces.AuthLoginResult> toj(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string username, string password)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Interfaces.AuthLoginResult>(target.Auth_Login(state.Arguments.username, state.Arguments.password));
            }

            internal string tok(ref global::PolyType.SourceGenModel.SmallArgumentState<(string username, string password)> state)
            {
                return state.Arguments.username;
            }

            internal void tol(ref global::PolyType.SourceGenModel.SmallArgumentState<(string username, string password)> state, string value)
            {
                state.Arguments.username = value;
                state.MarkArgumentSet(0);
            }

            internal string ton(ref global::PolyType.SourceGenModel.SmallArgumentState<(string username, string password)> state)
            {
                return state.Arguments.password;
            }

            internal void too(ref global::PolyType.SourceGenModel.SmallArgumentState<(string username, string password)> state, string value)
            {
                state.Arguments.password = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Interfaces.AuthLoginResult> tos(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<string> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Interfaces.AuthLoginResult>(target.Auth_LoginWithPinCode(state.Arguments));
            }

            internal string tot(ref global::PolyType.SourceGenModel.SmallArgumentState<string> state)
            {
                return state.Arguments;
            }

            internal void tou(ref global::PolyType.SourceGenModel.SmallArgumentState<string> state, string value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Address>> toy(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Address>>(target.Address_GetAllAsync(state.Arguments.includes, state.Arguments.noTracking));
            }

            internal string[]? toz(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.includes;
            }

            internal void tpa(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(0);
            }

            internal bool tpc(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.noTracking;
            }

            internal void tpd(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state, bool value)
            {
                state.Arguments.noTracking = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.BOM?> tph(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.BOM?>(target.BOM_FindByIdAsync(state.Arguments.id, state.Arguments.includes));
            }

            internal global::System.Guid tpi(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.id;
            }

            internal void tpj(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? tpl(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void tpm(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> tpq(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>(target.BOM_GetAllAsync(state.Arguments.includes, state.Arguments.noTracking));
            }

            internal string[]? tpr(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.includes;
            }

            internal void tps(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(0);
            }

            internal bool tpu(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.noTracking;
            }

            internal void tpv(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool noTracking)> state, bool value)
            {
                state.Arguments.noTracking = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> tpz(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>(target.BOM_GetByProductIdAsync(state.Arguments.id, state.Arguments.includes));
            }

            internal global::System.Guid tqa(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.id;
            }

            internal void tqb(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? tqd(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void tqe(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> tqi(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.BOM_AddAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.BOM tqj(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return state.Arguments;
            }

            internal void tqk(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state, global::Shared.Common.Entities.BOM value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> tqo(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.BOM_UpdateAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.BOM tqp(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return state.Arguments;
            }

            internal void tqq(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state, global::Shared.Common.Entities.BOM value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<bool> tqu(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return new global::System.Threading.Tasks.ValueTask<bool>(target.BOM_DeleteAsync(state.Arguments));
            }

            internal global::Shared.Common.Entities.BOM tqv(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state)
            {
                return state.Arguments;
            }

            internal void tqw(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.BOM> state, global::Shared.Common.Entities.BOM value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?> tra(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?>(target.Carrier_FindByIdAsync(state.Arguments.id, state.Arguments.includes));
            }

            internal global::System.Guid trb(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.id;
            }

            internal void trc(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, global::System.Guid value)
            {
                state.Arguments.id = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? tre(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void trf(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?> trj(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?>(target.Carrier_FindByCodeAsync(state.Arguments.code, state.Arguments.includes));
            }

            internal string trk(ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[]? includes)> state)
            {
                return state.Arguments.code;
            }

            internal void trl(ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[]? includes)> state, string value)
            {
                state.Arguments.code = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? trn(ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void tro(ref global::PolyType.SourceGenModel.SmallArgumentState<(string code, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?> trs(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string vatNumber, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Carrier?>(target.Carrier_FindByVatNumberAsync(state.Arguments.vatNumber, state.Arguments.includes));
            }

            internal string trt(ref global::PolyType.SourceGenModel.SmallArgumentState<(string vatNumber, string[]? includes)> state)
            {
                return state.Arguments.vatNumber;
            }

            internal void tru(ref global::PolyType.SourceGenModel.SmallArgumentState<(string vatNumber, string[]? includes)> state, string value)
            {
                state.Arguments.vatNumber = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? trw(ref global::PolyType.SourceGenModel.SmallArgumentState<(string vatNumber, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void trx(ref global::PolyType.SourceGenModel.SmallArgumentState<(string vatNumber, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> tsc(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>(target.Carrier_GetUpdatedSinceAsync(state.Arguments.updatedSince, state.Arguments.includes, state.Arguments.noTracking));
            }

            internal global::System.DateTime tsd(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.updatedSince;
            }

            internal void tse(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state, global::System.DateTime value)
            {
                state.Arguments.updatedSince = value;
                state.MarkArgumentSet(0);
            }

            internal string[]? tsg(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.includes;
            }

            internal void tsh(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(1);
            }

            internal bool tsj(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.noTracking;
            }

            internal void tsk(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime updatedSince, string[]? includes, bool noTracking)> state, bool value)
            {
                state.Arguments.noTracking = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> tso(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>>(target.Carrier_GetAllAsync(state.Arguments.filter, state.Arguments.groupFilter, state.Arguments.includes, state.Arguments.noTracking));
            }

            internal string? tsp(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.filter;
            }

            internal void tsq(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state, string value)
            {
                state.Arguments.filter = value;
                state.MarkArgumentSet(0);
            }

            internal global::Shared.Common.Filters.CarrierFilter? tss(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.groupFilter;
            }

            internal void tst(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state, global::Shared.Common.Filters.CarrierFilter value)
            {
                state.Arguments.groupFilter = value;
                state.MarkArgumentSet(1);
            }

            internal string[]? tsv(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.includes;
            }

            internal void tsw(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(2);
            }

            internal bool tsy(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state)
            {
                return state.Arguments.noTracking;
            }

            internal void tsz(ref global::PolyType.SourceGenModel.SmallArgumentState<(string? filter, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes, bool noTracking)> state, bool value)
            {
                state.Arguments.noTracking = value;
                state.MarkArgumentSet(3);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>> ttd(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>(target.Carrier_GetPaginatedAsync(state.Arguments.pageNumber, state.Arguments.pageSize, state.Arguments.orderBy, state.Arguments.groupFilter, state.Arguments.includes));
            }

            internal int tte(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return state.Arguments.pageNumber;
            }

            internal void ttf(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state, int value)
            {
                state.Arguments.pageNumber = value;
                state.MarkArgumentSet(0);
            }

            internal int tth(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return state.Arguments.pageSize;
            }

            internal void tti(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state, int value)
            {
                state.Arguments.pageSize = value;
                state.MarkArgumentSet(1);
            }

            internal string ttk(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return state.Arguments.orderBy;
            }

            internal void ttm(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state, string value)
            {
                state.Arguments.orderBy = value;
                state.MarkArgumentSet(2);
            }

            internal global::Shared.Common.Filters.CarrierFilter? tto(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return state.Arguments.groupFilter;
            }

            internal void ttp(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state, global::Shared.Common.Filters.CarrierFilter value)
            {
                state.Arguments.groupFilter = value;
                state.MarkArgumentSet(3);
            }

            internal string[]? ttr(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state)
            {
                return state.Arguments.includes;
            }

            internal void tts(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::Shared.Common.Filters.CarrierFilter? groupFilter, string[]? includes)> state, string[] value)
            {
                state.Arguments.includes = value;
                state.MarkArgumentSet(4);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>> ttw(ref global::Shared.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? criteria, string[]? includes)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Carrier>>(target.Carrier_GetPaginated2Async(state.Arguments.pageNumber, state.Arguments.pageSize, state.Arguments.orderBy, state.Arguments.criteria, state.Arguments.includes));
            }

            internal int ttx(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? criteria, string[]? includes)> state)
            {
                return state.Arguments.pageNumber;
            }

            internal void tty(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? criteria, string[]? includes)> state, int value)
            {
                state.Arguments.pageNumber = value;
                state.MarkArgumentSet(0);
            }

            internal int tua(ref global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string orderBy, global::System.Collections.Generic.List<global::Shared.Common.SerializableOrderCriterion>? criteria, string[]? includes)> state)
            {
                return state.Arguments.pageSize;
            }
        }
    }
}
