/*
 * Declares a callback type that takes a Version and returns nothing.
 */
using System;
namespace NortaTor
{
    public delegate void NewVersionDelegate(Version verzeWWW);
}
