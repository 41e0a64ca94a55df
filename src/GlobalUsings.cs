// The DTOs name the data framework's mapping attributes as DataAttributes.X.
global using DataAttributes = welrobex.Common.Data.DataAttributes;
// Most callers import only iTimeBusinessLayer.Helper, so the language namespace is made visible to all files.
global using iTimeLanguage;
