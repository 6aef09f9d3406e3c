// tbStore, vwMat and vwMatInCash stand in these namespaces while their callers write them unqualified.
global using DalviRix.Data;
global using synoro_V2;
