// The DTOs name the data framework's mapping attributes as DataAttributes.X.
global using DataAttributes = welrobex.Common.Data.DataAttributes;
