namespace VellaNo.Global
{
    /// <summary>
    /// Who is working and where: filled at start from the user, company, branch and year.
    /// </summary>
    public static class SessionInformation
    {
        /// <summary>Id of the signed-in user.</summary>
        public static decimal UserMasterId { get; set; }

        /// <summary>Name of the signed-in user.</summary>
        public static string UserName { get; set; }

        /// <summary>Employee account of the signed-in user.</summary>
        public static decimal AccountMasterId { get; set; }

        /// <summary>Company worked in.</summary>
        public static decimal CompanyMasterId { get; set; }

        /// <summary>Branch worked in.</summary>
        public static decimal BranchGodownMasterId { get; set; }

        /// <summary>Financial year worked in.</summary>
        public static decimal YearId { get; set; }
    }
}
