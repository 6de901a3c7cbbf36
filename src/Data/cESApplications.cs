/*
 * A plain list of cESApplication items, adding no members of its own.
 */
using System.Collections.Generic;

public class cESApplications : List<cESApplication>
{
}
