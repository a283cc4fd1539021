/*
 * Keeps the mapping of synchronized code lists to their Dravoro enum ids as a JSON file beside
 * the configuration, so a later synchronization updates the same enums.
 */
using System.IO;
using System.Text.Json;

namespace BeldeNor;

public interface IEnumMappingRepository
{
	DravoroEnumMapping LoadMapping();
	void SaveMapping(DravoroEnumMapping mapping);
}

public class EnumMappingRepository : IEnumMappingRepository
{
	private readonly string _filePath;

	public EnumMappingRepository() : this(null)
	{
	}

	public EnumMappingRepository(string? directory)
	{
		_filePath = Path.Combine(directory ?? ConfigurationRepository.DefaultDirectory, "enummapping.json");
	}

	public DravoroEnumMapping LoadMapping()
	{
		return File.Exists(_filePath)
			? JsonSerializer.Deserialize<DravoroEnumMapping>(File.ReadAllText(_filePath), ConfigurationRepository.JsonOptions) ?? new DravoroEnumMapping()
			: new DravoroEnumMapping();
	}

	public void SaveMapping(DravoroEnumMapping mapping)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(_filePath)!);
		File.WriteAllText(_filePath, JsonSerializer.Serialize(mapping, ConfigurationRepository.JsonOptions));
	}
}
