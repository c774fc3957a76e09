global using Alpata.Model.General;
