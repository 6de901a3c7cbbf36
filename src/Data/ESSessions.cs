/*
 * A list type for sessions, filled by ESSessionRepo's readers.
 */
using System.Collections.Generic;

public class ESSessions : List<ESSession>
{
}
