/*
 * Lists P4 action kinds numbered from zero, with P4AT_INVALID at -1, below every valid value.
 */
namespace ShellUtil
{
   internal enum P4ActionType
   {
      P4AT_INVALID = -1,
      P4AT_ADD = 0,
      P4AT_EDIT = 1,
      P4AT_DELETE = 2,
      P4AT_BRANCH = 3,
      P4AT_MOVEADD = 4,
      P4AT_MOVEDELETE = 5,
      P4AT_INTEGRATE = 6,
      P4AT_IMPORT = 7,
      P4AT_PURGE = 8,
      P4AT_ARCHIVE = 9,
   }
}
