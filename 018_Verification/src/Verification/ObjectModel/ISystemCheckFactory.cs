/*
 * Defines the factory, named by SystemCheckAssemblyAttribute, that creates an assembly's system
 * checks.
 */
using System;
using System.Collections.ObjectModel;

namespace Sage.Environment.Verification.ObjectModel
{
public interface ISystemCheckFactory
    {
    ReadOnlyCollection<ISystemCheck> CreateSystemChecks();
    }
}
